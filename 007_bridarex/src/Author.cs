/*
 * Holds an author's name plus avatar and large photo strings.
 */
namespace bridarex
{
    class Author
    {
        public string photo_big;
        public string name;
        public string avatar;
    }
}
