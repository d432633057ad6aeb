/*
 * Article preview data; date and author name start as empty strings and typecoloor starts at -1
 * until assigned.
 */
namespace bridarex.Models
{
    public class NextArticle
    {
        public string title;
        public string first_image;
        public string type;
        public int img;
        public string date = "";
        public string author_name = "";
        public int typecoloor = -1;

        public NextArticle()
        {
        }
    }
}
