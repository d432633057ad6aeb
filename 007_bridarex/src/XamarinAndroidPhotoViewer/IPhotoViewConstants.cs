/*
 * Holds default maximum, middle and minimum zoom scales and a default zoom duration as static
 * read-only values.
 */
namespace XamarinAndroidPhotoViewer
{
    public class IPhotoViewConstants
    {
        public static readonly float DEFAULT_MAX_SCALE = 3.0f;
        public static readonly float DEFAULT_MID_SCALE = 1.75f;
        public static readonly float DEFAULT_MIN_SCALE = 1.0f;
        public static readonly int DEFAULT_ZOOM_DURATION = 200;

    }
}
