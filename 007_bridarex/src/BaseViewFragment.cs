// The app's base for the article pages of a news or book pager (the first commit lacks it).
using Android.Animation;
using Android.Views;

namespace bridarex
{
    /// <summary>
    /// An article page. Once its text is scrolled past 30 px the pager's main_base header is lifted
    /// with a shadow, and lowered again near the top (the rule CryptoFragment also follows);
    /// the pager calls shadowDraw when this page becomes the selected one.
    /// </summary>
    public partial class BaseViewFragment : AndroidX.Fragment.App.Fragment, View.IOnScrollChangeListener, ValueAnimator.IAnimatorUpdateListener
    {
        /// <summary>This page's index in its pager.</summary>
        public int m_position;
        View scroll, target;

        /// <summary>Title and link of the page's item, for sharing; pages without an item give empty ones.</summary>
        public virtual (string, string) getSharedData() => ("", "");

        /// <summary>Hooks the page's scroll view (id scroll, else the page itself) to the header shadow.</summary>
        public void initView()
        {
            if (View == null) return;
            scroll = View.FindViewById(Resource.Id.scroll) ?? View;
            target = Activity?.FindViewById(Resource.Id.main_base);
            scroll.SetOnScrollChangeListener(this);
        }

        public void OnScrollChange(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY) => shadowDraw();

        /// <summary>Starts an animation only when the state changes, from the current elevation.</summary>
        public void shadowDraw()
        {
            if (scroll == null || target == null) return;
            if (target.Elevation == 0 && scroll.ScrollY > 30)
                Animate(0f, Resources.GetDimension(Resource.Dimension.elevation_low_view));
            else if (target.Elevation != 0 && scroll.ScrollY < 30)
                Animate(target.Elevation, 0f);
        }

        void Animate(float from, float to)
        {
            var animator = ValueAnimator.OfFloat(new float[] { from, to });
            animator.AddUpdateListener(this);
            animator.SetDuration(200);
            animator.Start();
        }

        public void OnAnimationUpdate(ValueAnimator animation) => target.Elevation = (float)animation.AnimatedValue;
    }
}
