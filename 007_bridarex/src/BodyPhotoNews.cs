/*
 * Holds one photo news item: its id, description, and small, medium and big photo strings.
 */
namespace bridarex
{
    class BodyPhotoNews
    {
        public string id;
        public string photo_files_small;
        public string photo_files_medium;
        public string description;
        public string photo_files_big;
    }
}
