// Stand-in for Android.Widget.OverScroller (needed by the app's GingerScroller; the views owner may move it). Nothing scrolls here, so it is always finished.
namespace Android.Widget
{
    public partial class OverScroller : Java.Lang.Object
    {
        public OverScroller(Android.Content.Context context) { }
        public bool ComputeScrollOffset() => false;
    }
}
