/*
 * An ImageView that carries a public url string for callers to set and read.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;

namespace bridarex
{
    class myImageClass : ImageView
    {
        public string url;
        public myImageClass(Context context) : base(context)
        {
        }
    }
}
