/*
 * Lesson data with a title, description, video URL defaulting to empty, count and icon.
 */
namespace bridarex.Models
{
	public class Lesson
	{
		public string title;
		public int id;
		public string desc;
		public string url_video = "";
		public int count;
		public string icon;

		public Lesson()
		{
		}
	}
}
