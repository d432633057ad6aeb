/*
 * Forum post built on MainNews, with author, thanks count, text parts and images.
 */
namespace bridarex
{
	class ForumPost : MainNews
	{
        public int thanks;
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string first_image = "";
        public string description;
        public Author author;
        public string[] text_post;

        public string link { get; set; }
        public string[] images { get; set; }
    }
}
