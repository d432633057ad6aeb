/*
 * Adds a description, author, source URL, first image and domain to the shared MainNews fields.
 */
namespace bridarex
{
	internal class CryptoNews:MainNews
	{
		public string type_name;
		public string description;
		public object author;
		public string original_url;
		public string first_image;
		public string domen;
    }
    
}
