/*
 * Adds two integers, a color and an image id, to MainNews.
 */
namespace bridarex
{
	class ForexNews:MainNews
	{
		public int color;
		public int id_img;
	}
}
