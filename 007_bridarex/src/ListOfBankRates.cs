/*
 * Shows a pull-to-refresh list of bank rates in an activity that can be dismissed by swiping.
 * OnCreate applies the user theme before base.OnCreate, builds the view and enables swipe-dismiss
 * on a dedicated touch field. initView loads rates from DownLoadService on a background task,
 * showing a skeleton while no cached rates exist. It then binds an adapter, or shows an
 * empty-state animation when the array is empty. Closing always goes through CloseActivity, which
 * returns Ok, clears HomeWindow.block_open_view_activity and turns swipe control off before
 * finishing.
 */
using Android.Animation;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Miratro.ImageLoaderLib;
using bridarex.Models;
using Org.Json;
using System;
using System.Threading.Tasks;
using static bridarex.HomeWindow;

namespace bridarex
{
    [Android.App.Activity(Theme = "@style/style_view_activity_standart", ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.Keyboard, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = Android.Content.PM.LaunchMode.Standard)]
    public class ListOfBankRates : SwipeDismissBaseActivity, ValueAnimator.IAnimatorUpdateListener
    {
        View tablayout;


        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.list_rates_view);

            initView();

            ChangeSwipeControl(true, FindViewById(Resource.Id.swipe_dismiss_touch_field));
        }
        void configurateSkeleton()
        {
            FindViewById(Resource.Id.skeleton_layout).Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Back presses and swipe dismissal both end here. Clearing block_open_view_activity lets
        /// HomeWindow open another view activity afterwards.
        /// </summary>
        public override void CloseActivity()
        {
            Android.Content.Intent intent = new Android.Content.Intent();
            SetResult(Android.App.Result.Ok, intent);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);

            this.Finish();
        }

        public override void OnBackPressed()
        {
            CloseActivity();
        }

        private async void initView()
        {
            try
            {
                // The title is the third entry of the quotes_tabs string array.
                FindViewById<TextView>(Resource.Id.textTitleRates).Text = Resources.GetStringArray(Resource.Array.quotes_tabs)[2];
                var rec = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.listRates);
                DividerItemDecoration divider = new DividerItemDecoration(this, DividerItemDecoration.Vertical);
                divider.Drawable = AndroidX.Core.Content.ContextCompat.GetDrawable(this, Resource.Drawable.divider_rec_with_padding);
                rec.AddItemDecoration(divider);

                var sw = FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.swiper);

                AdapterRates adapter = null;
                ProcentRate[] array = null;
                Manager_Configuration.SetColorSwiperefresh(this, sw);

                rec.ClearOnScrollListeners();
                // Existing scroll listeners are removed first, so running initView again does not
                // stack a second listener on the list.
                rec.AddOnScrollListener(new scrollListener(FindViewById(Resource.Id.textTitleRates)));

                var sharedPref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);

                // The refresh handler captures adapter, which is only assigned after the
                // background load; a pull before then skips the update and the first load fills
                // the list.
                sw.Refresh += async delegate (object s, EventArgs e)
                {
                    // This reload runs off the UI thread through Task.Run, like the first load.
                    array = await Task.Run(() => DownLoadService.GetProcentRates(this));
                    adapter?.UpdateKotirovka(array);
                    sw.Refreshing = false;
                };
                // The skeleton is shown only when DownLoadService has no cached rates. With a
                // cache, the list appears without a placeholder.
                if (DownLoadService.rates == null)
                {
                    configurateSkeleton();
                }
                // Both the rate array and the adapter are built off the UI thread. Setting the
                // adapter and toggling views happens after the await, back on the UI thread.
                await Task.Run(() =>
                {
                    array = DownLoadService.GetProcentRates(this);
                    adapter = new AdapterRates(this, array);
                });
                rec.SetAdapter(adapter);
                FindViewById(Resource.Id.skeleton_layout).Visibility = ViewStates.Gone;
                // An empty result shows the error layout with the "empty" Rive animation. Its
                // "state" input is set to the string the theme gives for errorState.
                if (array.Length == 0)
                {
                    FindViewById(Resource.Id.errorMessageLayout).Visibility = ViewStates.Visible;
                    TypedValue typedValue = new TypedValue();
                    Theme.ResolveAttribute(Resource.Attribute.errorState, typedValue, true);
                    FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.rive_animation_view_error).SetRiveResource(Resource.Raw.empty, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                    FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.rive_animation_view_error).FireState("state", typedValue.String);
                }
                else
                {
                    FindViewById(Resource.Id.errorMessageLayout).Visibility = ViewStates.Gone;
                }
            }
            catch (Java.Lang.NullPointerException)
            {
            }
            catch (System.NullReferenceException)
            {
            }
        }
        /// <summary>
        /// Binds ProcentRate items to rate_item rows. Rise and fall colours are resolved once from
        /// the theme in the constructor.
        /// </summary>
        private class AdapterRates : RecyclerView.Adapter
        {

            public ProcentRate[] list;

            Android.Content.Context context;
            Android.Graphics.Color red, green;

            public override int ItemCount => list.Length;

            public AdapterRates(Android.Content.Context _context, ProcentRate[] newRates)
            {
                list = newRates;

                context = _context;

                TypedValue typedValue = new TypedValue();
                context.Theme.ResolveAttribute(Resource.Attribute.colorLosing, typedValue, true);
                red = new Android.Graphics.Color(typedValue.Data);
                context.Theme.ResolveAttribute(Resource.Attribute.colorProfitable, typedValue, true);
                green = new Android.Graphics.Color(typedValue.Data);


            }

            /// <summary>
            /// Replaces the whole array and redraws every row; there are no per-item change
            /// notifications.
            /// </summary>
            public void UpdateKotirovka(ProcentRate[] newlist)
            {

                list = newlist;
                NotifyDataSetChanged();
            }


            public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
            {
                var item = list[position];

                holder.ItemView.FindViewById<TextView>(Resource.Id.bankName).Text = item.name;
                holder.ItemView.FindViewById<TextView>(Resource.Id.currency).Text = item.currency;
                holder.ItemView.FindViewById<TextView>(Resource.Id.timeUpdate).Text = item.date;

                string slice2 = item.current_exchange_rate.ToString() + "%";
                // The suffix is the change since the previous rate, with one decimal, and is empty
                // when the rates are equal. For example, current 5.5 and previous 5.0 give "
                // (+0.5)"; current 4.5 and previous 5.0 give " (-0.5)", the minus coming from the
                // formatted value itself.
                string slice3 = (item.current_exchange_rate == item.previous_exchange_rate) ? "" : (item.current_exchange_rate > item.previous_exchange_rate ? " (+" + string.Format("{0:0.0}", (item.current_exchange_rate - item.previous_exchange_rate)) + ")" : " (" + string.Format("{0:0.0}", (item.current_exchange_rate - item.previous_exchange_rate)) + ")");

                SpannableString spannableText = new SpannableString(slice2 + slice3);

                // Only the suffix is coloured: green for a rise, red otherwise. When the rates are
                // equal, the span covers zero characters and nothing is coloured.
                spannableText.SetSpan(new ForegroundColorSpan(item.current_exchange_rate > item.previous_exchange_rate ? green : red), slice2.Length, (slice2 + slice3).Length, 0);

                holder.ItemView.FindViewById<TextView>(Resource.Id.currRate).TextFormatted = spannableText;

                AppCompatImageView imageLogo = holder.ItemView.FindViewById<AppCompatImageView>(Resource.Id.bankImage);
                // Clears the logo before the new request, so a recycled row does not keep showing
                // the previous bank's image while loading. Errors from the image request are
                // discarded and leave the row without a logo.
                imageLogo.SetImageDrawable(null);

                try
                {
                    ImageRequest.Create(imageLogo)
                                 .SetTargetUrl(item.flag)
                                 .SetMaxCacheDurationMs(100000)
                                 .SetShowStubOnExecute(false)
                                 .SetFadeTransition(150)
                                 .Execute();

                }
                catch (Exception)
                {

                }
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // Rows are inflated with the parent passed for layout parameters but not attached,
                // as RecyclerView requires.
                return new myViewHolder(LayoutInflater.From(context).Inflate(Resource.Layout.rate_item, parent, false));
            }
        }

        public void OnAnimationUpdate(ValueAnimator animation)
        {
            tablayout.Elevation = (float)animation.AnimatedValue;
        }
    }



}
