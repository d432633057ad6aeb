// Stand-in for AndroidX.SwipeRefreshLayout.Widget (SwipeRefreshLayout: Refreshing and the Refresh event) and
// AndroidX.CoordinatorLayout.Widget (CoordinatorLayout and its LayoutParams); AndroidX.DrawerLayout.Widget, which the app only imports.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public partial class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        // Setting it shows or hides the spinner only; Refresh is raised by a pull, which a tap on the layout stands for here.
        public bool Refreshing { get; set; }
        public event EventHandler Refresh;
        public override bool PerformClick()
        {
            if (!Enabled || Refreshing) return false;
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
            return true;
        }
        public void SetColorSchemeColors(params int[] colors) { }
        public void SetProgressBackgroundColorSchemeColor(int color) { }
    }
}

namespace AndroidX.CoordinatorLayout.Widget
{
    public partial class CoordinatorLayout : ViewGroup
    {
        public CoordinatorLayout(Context context) : base(context) { }
        public CoordinatorLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        internal override ViewGroup.LayoutParams CreateLayoutParams(int width, int height) => new LayoutParams(width, height);

        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public partial class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
