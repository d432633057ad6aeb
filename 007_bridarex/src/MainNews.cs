/*
 * Shared base for the news classes here; string ids, date and URL default to empty rather than
 * null.
 */
namespace bridarex
{
	public class MainNews
	{
		public string title;
		public string id = "";
		public int timestamp;
		public string date = "";
		public string url = "";
		/// <summary>
		/// New items start marked as new.
		/// </summary>
		public bool isnew = true;
		public bool viewed;
		public string zenvodex_id = "";
		public string body;
		public string name_type = "";
		public string type = "";
		public string article_id;
        public bool ispromo;
    }
}
