/*
 * Holds one book's details, all set once by its constructor.
 */
namespace bridarex
{
	public class Book
	{
		public string avtor;
        public string book_name;
        public string text_book;
        public string short_text_book;
		public string link;
		public int id_bookk_image;
		public int rate;
		public string cost;
		public string shop;

        /// <summary>
        /// Copies each argument unchecked; the image id comes first and the short text precedes the
        /// full text.
        /// </summary>
        public Book(int book_Image,string Avtor,string Book_name,string Short_Text_Book,string Text_Book,string Link, int rate, string cost, string shop)
		{
			this.id_bookk_image = book_Image;
			this.avtor = Avtor;
			this.book_name = Book_name;
			this.text_book = Text_Book;
			this.short_text_book = Short_Text_Book;
			this.link = Link;
			this.rate = rate;
			this.cost = cost;
			this.shop = shop;

        }
    }
}
