/*
 * Carries one promo entry: image, text and link strings.
 */
namespace bridarex
{
    public class Promo
    {
        public string image;
        public string text;
        public string link;
    }
}
