/*
 * A fragment base class that raises the hosting activity's tab layout elevation, which draws its
 * shadow, once the fragment's RecyclerView is scrolled past 30 px, and lowers it back to zero near
 * the top. OnViewCreated caches the tab layout and attaches a scroll listener to the list.
 * shadowDraw decides whether to start a 200 ms ValueAnimator, and OnAnimationUpdate copies each
 * animated value into the elevation.
 */
using Android.Animation;
using Android.App;
using Android.OS;
using Android.Views;
using bridarex.Filters;

namespace bridarex.Filters
{
    public class BaseFragmentWithTab : AndroidX.Fragment.App.Fragment, ValueAnimator.IAnimatorUpdateListener
    {
        public byte position = 0;
        /// <summary>
        /// The tab layout lives in the hosting activity. It is cached by OnViewCreated, so
        /// shadowDraw and OnAnimationUpdate depend on that having run and found the view.
        /// </summary>
        View tablayout;

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // A NullReferenceException during the lookups, such as a missing view or list, is
            // swallowed, which can leave tablayout null.
            try
            {
                base.OnViewCreated(view, savedInstanceState);
                tablayout = Activity.FindViewById(Resource.Id.tabsLayout);
                View.FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.recyclerViewFragTab).AddOnScrollListener(new scrollListener(Activity.FindViewById(Resource.Id.tabsLayout)));
            }
            catch (System.NullReferenceException)
            {

            }
        }


        public void shadowDraw()
        {
            // Zero elevation means the shadow is off, so only the turn-on case is checked. For
            // example, an offset of 45 animates from 0 up to the d5 dimension.
            if (this.tablayout.Elevation == 0)
            {
                if (View.FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.recyclerViewFragTab).ComputeVerticalScrollOffset() > 30)
                {


                    ValueAnimator valueAnimator = ValueAnimator.OfFloat(new float[] { 0f, this.Resources.GetDimension(Resource.Dimension.d5) });
                    valueAnimator.AddUpdateListener(this);
                    valueAnimator.SetDuration(200L).Start();
                }
                return;
            }
            // The shadow is already on, so it is removed only when the offset drops below 30. An
            // offset of exactly 30 starts no animation in either branch.
            if (View.FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.recyclerViewFragTab).ComputeVerticalScrollOffset() < 30)
            {


                ValueAnimator valueAnimator2 = ValueAnimator.OfFloat(new float[] { this.tablayout.Elevation, 0f });
                valueAnimator2.AddUpdateListener(this);
                valueAnimator2.SetDuration(200L).Start();
            }
        }
        public void OnAnimationUpdate(ValueAnimator animation)
        {
            // This runs on every animation frame. AnimatedValue is the boxed float produced by
            // OfFloat.
            this.tablayout.Elevation = (float)animation.AnimatedValue;
        }

    }
}
