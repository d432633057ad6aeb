/*
 * Item decoration that draws a horizontal divider across the list's padded width, just below each
 * child's bottom margin. The divider is as tall as the drawable's intrinsic height.
 */
using Android.Graphics.Drawables;
using AndroidX.RecyclerView.Widget;
using Android.Graphics;
using Android.Views;

namespace bridarex.Services
{
    public class customItemDecoration : RecyclerView.ItemDecoration
    {
        private Drawable mDivider;

        public customItemDecoration(Drawable divider)
        {

            mDivider = divider;
        }
        public override void OnDraw(Canvas c, RecyclerView parent)
        {
            var left = parent.PaddingLeft;
            var right = parent.Width - parent.PaddingRight;

            var childCount = parent.ChildCount;
            // Starting at 1 skips the first attached child, so no divider is drawn beneath it.
            for (var i = 1; i < childCount; i++)
            {
                var child = parent.GetChildAt(i);
                var layoutParams = (RecyclerView.LayoutParams)child.LayoutParameters;
                var top = child.Bottom + layoutParams.BottomMargin;
                var bottom = top + mDivider.IntrinsicHeight;
                mDivider.SetBounds(left, top, right, bottom);
                mDivider.Draw(c);
            }
        }
    }
}
