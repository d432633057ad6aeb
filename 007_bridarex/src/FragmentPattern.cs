/*
 * Shows a list of pattern entries in a RecyclerView with sticky headers, swipe-to-refresh and
 * skeleton placeholders while data loads. initView picks the data source: a fresh download on the
 * first load, otherwise the shared static list, or the "patterns" preference when that list is
 * still null. When page is 0 and an id is set, getPatternById fetches one entry in parallel and
 * opens it in a modal view. Later reloads go through the adapter's UpdateContent from OnResume,
 * pull-to-refresh and ApplyFilter, and OnStop cancels the adapter's token source.
 */
using System;
using System.Threading.Tasks;
using AndroidX.AppCompat.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bumptech.Glide;
using bridarex.StickyHead;
using Newtonsoft.Json.Linq;
using System.Threading;

namespace bridarex
{
    internal class FragmentPattern : Fragment, IClose
    {
        /// <summary>
        /// Created in initView only after the list is ready, so OnResume, OnStop and Disenable
        /// check for null or catch the exception.
        /// </summary>
        AdapterPattern adapter;
        /// <summary>
        /// Only page 0 with a non-empty id opens the single-entry modal in initView.
        /// </summary>
        public int page = 0;
        public string id;
        /// <summary>
        /// Static, so every instance shares it: once one instance fills it, later instances build
        /// their adapter from it without downloading or reading preferences.
        /// </summary>
        public static MyPattern[] list = null;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.layout_fragment_pattern, container, false);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            initView();
        }
        /// <summary>
        /// Shows the skeleton rows and fits them to the user's short-view settings before the first
        /// download.
        /// </summary>
        private void configurateSkeleton()
        {
            View.FindViewById(Resource.Id.skeletons_container).Visibility = ViewStates.Visible;
            // Both the overlay flag and the third short_view_list flag must be set; otherwise the
            // skeleton images are scaled instead.
            if (Manager_Configuration.user_Settings.short_view_list_overlay
                && Manager_Configuration.user_Settings.short_view_list[2])
            {
                View.FindViewById(Resource.Id.list1).FindViewById(Resource.Id.image).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.list3).FindViewById(Resource.Id.image).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.list3).SetPadding(View.FindViewById(Resource.Id.list3).PaddingLeft
                    , (int)Resources.GetDimension(Resource.Dimension.root_container_padding)
                    , View.FindViewById(Resource.Id.list3).PaddingRight
                    , View.FindViewById(Resource.Id.list3).PaddingBottom);
                // The list1 padding reuses list3's left, right and bottom values, so both rows end
                // up with the same padding.
                View.FindViewById(Resource.Id.list1).SetPadding(View.FindViewById(Resource.Id.list3).PaddingLeft
                    , (int)Resources.GetDimension(Resource.Dimension.root_container_padding)
                    , View.FindViewById(Resource.Id.list3).PaddingRight
                    , View.FindViewById(Resource.Id.list3).PaddingBottom);
                View.FindViewById(Resource.Id.skeletons_overlay).Visibility = ViewStates.Visible;
            }
            else
            {
                // Scales the layout's image height by the configured scale, for example 100 px at
                // scale 1.5 becomes 150 px, and applies it to both skeleton rows.
                int height = (int)(View.FindViewById(Resource.Id.list1).FindViewById(Resource.Id.image).LayoutParameters.Height * Manager_Configuration.scale);

                View.FindViewById(Resource.Id.list1).FindViewById(Resource.Id.image).LayoutParameters.Height = height;
                View.FindViewById(Resource.Id.list3).FindViewById(Resource.Id.image).LayoutParameters.Height = height;
                View.FindViewById(Resource.Id.list1).FindViewById(Resource.Id.image).RequestLayout();
            }
        }

        public override void OnResume()
        {
            // A status still at start means the first download has not moved on. If the adapter
            // already exists, its content is reloaded on a pool thread rather than blocking the
            // UI.
            if (Manager_Configuration.status_patterns == StatusLoading.start && adapter != null)
            {
                Task.Run(() => { adapter.UpdateContent(View.Parent); });
            }
            base.OnResume();
        }
        /// <summary>
        /// async void, so callers cannot await it. The catch clauses swallow exceptions raised when
        /// the fragment loses its view or activity during an await.
        /// </summary>
        private async void initView()
        {
            try
            {
                var sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.refreshable_pattern);
                var rec = View.FindViewById<RecyclerView>(Resource.Id.list_pattern);

                var mDividerItemDecoration = new DividerItemDecoration(Activity,
                        DividerItemDecoration.Vertical);
                mDividerItemDecoration.Drawable =
                    ContextCompat.GetDrawable(Activity, Resource.Drawable.divider_kom8);
                rec.AddItemDecoration(mDividerItemDecoration);

                Manager_Configuration.SetColorSwiperefresh(Activity, sw);
                // Not awaited: the single-entry lookup and modal run alongside the list load.
                if (page == 0 && id != "" && id != null) { getPatternById(id); }
                if (Manager_Configuration.status_patterns == StatusLoading.start)
                {
                    // The skeleton is shown before the download and hidden at the end of this
                    // method once the adapter is attached.
                    configurateSkeleton();
                    await Task.Run(() =>
                    {
                        // Setting loading here makes other instances that reach the preference
                        // branch wait on this download.
                        Manager_Configuration.status_patterns = StatusLoading.loading;
                        // A new CancellationToken is never cancelled, so this first download
                        // cannot be stopped by OnStop.
                        list = DownLoadService.GetPatterns(Activity, 0, new CancellationToken(), "", false);
                    });
                }
                else if (list == null)
                {
                    await Task.Run(() =>
                    {
                        var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                        // Busy-waits on a pool thread while another instance's download is still
                        // loading; the stored preference is read only after that.
                        while (Manager_Configuration.status_patterns == StatusLoading.loading) { }
                        string pref_patterns = prefs.GetString("patterns", "badgateaway");
                        // These three values are stored instead of JSON. Each becomes a one-item
                        // list whose title carries that value, so the adapter gets it as an item.
                        if (pref_patterns == "badgateaway" || pref_patterns == "nointernet" || pref_patterns == "selectorAnalitika")
                        {
                            list = new MyPattern[1] { new MyPattern() { title = pref_patterns } };
                        }
                        else
                        {
                            list = JArray.Parse(pref_patterns).ToObject<MyPattern[]>();
                        }
                    });
                }
                adapter = new AdapterPattern(Activity, list, Resource.Layout.holder_pattern, this);
                rec.SetAdapter(adapter);
                // Built from the adapter, so it has to come after the adapter is created.
                StickyRecyclerHeadersDecoration headersDecor = new StickyRecyclerHeadersDecoration(adapter);
                rec.AddItemDecoration(headersDecor);
                sw.Refresh += (s, e) =>
                {
                    // The reload runs on a pool thread. Only the spinner reset goes back to the UI
                    // thread, and a NullReferenceException there, such as when the fragment has no
                    // activity any more, is ignored.
                    Task.Run(() =>
                    {
                        adapter.UpdateContent(View.Parent);
                        try
                        {
                            Activity.RunOnUiThread(() => { if (sw != null) { sw.Refreshing = false; } });
                        }
                        catch (NullReferenceException) { }
                    });
                };
                // The view may be gone after the awaits, so the skeleton is hidden only if it
                // still exists.
                if (View != null)
                {
                    View.FindViewById(Resource.Id.skeletons_container).Visibility = ViewStates.Gone;
                }
            }
            catch (Java.Lang.NullPointerException) { return; }
            catch (NullReferenceException) { }
            catch (Java.Lang.IllegalStateException) { }
        }
        private async void getPatternById(string id)
        {
            // The title starts as a "badgateaway" marker. If the lookup fails or leaves it, the
            // method returns at the check below and shows nothing.
            MyPattern pattern = new MyPattern() { title = "badgateaway" };
            await Task.Run(() =>
            {
                MyCalendar myCalendar = new MyCalendar();
                Signal signal = new Signal();
                // The lookup key is the third dot-separated part of the id, so "a.b.42" passes
                // "42". An id with fewer than three parts leaves the title as it is.
                try { DownLoadService.getItemById(ref myCalendar, ref pattern, ref signal, "get-patterns-by-id", id.Split(".")[2], Activity); } catch (NullReferenceException) { } catch (IndexOutOfRangeException) { }
            });
            try
            {
                if (pattern.title == "badgateaway") { return; }
                // Inflated without a parent and handed to the host activity, which must be a
                // SwipeDismissBaseActivity, as a CoordinatorLayout modal.
                View convertView = LayoutInflater.From(Activity).Inflate(Resource.Layout.list_pattern, null);
                (Activity as SwipeDismissBaseActivity).createModalView(convertView as CoordinatorLayout);
                TypedValue typedValue = new TypedValue();
                Activity.Theme.ResolveAttribute(Resource.Attribute.colorSell, typedValue, true);

                // colorSell must be read before the second ResolveAttribute call, because that
                // call writes into the same TypedValue.
                Color colorSell = new Color(typedValue.Data);
                Activity.Theme.ResolveAttribute(Resource.Attribute.colorBuy, typedValue, true);
                Color colorBuy = new Color(typedValue.Data);
                var image = convertView.FindViewById<ImageView>(Resource.Id.image);
                convertView.FindViewById<TextView>(Resource.Id.richText).Text = pattern.body;
                convertView.FindViewById<TextView>(Resource.Id.title).Text = pattern.title;
                // The handler reads the drawable and the Tag when clicked, after Tag has been set
                // to the image URL further down. Without a loaded drawable the click does nothing.
                image.Click += (s, e) =>
                {
                    if (convertView.FindViewById<ImageView>(Resource.Id.image).Drawable != null)
                    {
                        ImageView selected = convertView.FindViewById<ImageView>(Resource.Id.image);
                        int[] location = new int[2];
                        selected.GetLocationInWindow(location);

                        changeAlpha(selected);

                        Intent intent = new Intent(Activity, typeof(FullScreenImageView));
                        // The drawable goes to the full-screen activity through a static field,
                        // not the intent.
                        FullScreenImageView.bitmap = selected.Drawable;
                        intent.PutExtra("url", convertView.Tag?.ToString() ?? "");
                        intent.PutExtra("from_servise", false);
                        // Offset of the image top from the vertical position it would have if
                        // centred. For example, top at 600, screen 2000 and image 400 give 600 -
                        // (2000 - 400) / 2 = -200.
                        intent.PutExtra("y", location[1] - (Manager_Configuration.getScreenHeight(Activity) - selected.Height) / 2);
                        StartActivity(intent);
                        // Zero resources turn off the default activity transition.
                        Activity.OverridePendingTransition(0, 0);
                    }
                };
                // The tuple gives the first flag resource, a second flag value and the symbol
                // text.
                var currency = Manager_Configuration.SetFlag(pattern.instrument, "", Activity);
                convertView.FindViewById<AppCompatImageView>(Resource.Id.flag1).SetImageResource(currency.Item1);
                var lay = convertView.FindViewById(Resource.Id.container_flags).LayoutParameters;
                // The flag container is reset to full flag width first; only the -1 case below
                // narrows it.
                lay.Width = (int)Resources.GetDimension(Resource.Dimension.flags_width);
                convertView.FindViewById(Resource.Id.container_flags).LayoutParameters = lay;
                // A second value of 0 shows a placeholder flag. A value of -1 makes the container
                // square, width equal to height, so only one flag fits. Any other value is used as
                // the second flag's resource.
                if (currency.Item2 == 0)
                {
                    convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).SetImageResource(Resource.Drawable.flag_null);
                }
                else if (currency.Item2 == -1)
                {
                    lay = convertView.FindViewById(Resource.Id.container_flags).LayoutParameters;
                    lay.Width = lay.Height;
                    convertView.FindViewById(Resource.Id.container_flags).LayoutParameters = lay;
                }
                else
                {
                    convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).SetImageResource(currency.Item2);
                }
                convertView.FindViewById<TextView>(Resource.Id.symbol).Text = currency.Item3;
                convertView.FindViewById<TextView>(Resource.Id.timeframe).Text = pattern.timeframe;
                var trend = convertView.FindViewById<TextView>(Resource.Id.trend);
                // Only the exact value "Sell" counts as down. Anything else, including null, is
                // shown as an up trend in the buy colour.
                if (pattern.trend_direction == "Sell")
                {
                    trend.SetTextColor(colorSell);
                    trend.Text = Resources.GetString(Resource.String.trend_down);
                    // Only the AppTheme style gets tinted backgrounds, with alpha 20 out of 255.
                    if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                    {
                        ViewCompat.SetBackgroundTintList(convertView.FindViewById<TextView>(Resource.Id.trend), Android.Content.Res.ColorStateList.ValueOf(Color.Argb(20, 229, 57, 53)));
                        ViewCompat.SetBackgroundTintList(convertView.FindViewById<TextView>(Resource.Id.timeframe), Android.Content.Res.ColorStateList.ValueOf(Color.Argb(20, 245, 124, 0)));
                    }
                }
                else
                {
                    trend.SetTextColor(colorBuy);
                    trend.Text = Resources.GetString(Resource.String.trend_up);
                    if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                    {
                        ViewCompat.SetBackgroundTintList(convertView.FindViewById<TextView>(Resource.Id.trend), Android.Content.Res.ColorStateList.ValueOf(Color.Argb(20, 67, 160, 71)));
                        ViewCompat.SetBackgroundTintList(convertView.FindViewById<TextView>(Resource.Id.timeframe), Android.Content.Res.ColorStateList.ValueOf(Color.Argb(20, 245, 124, 0)));
                    }
                }
                convertView.Tag = pattern.first_image;
                convertView.FindViewById<TextView>(Resource.Id.date).Text = pattern.date;
                // Strength 1 maps to importance 1, strengths 2 and 3 map to 2, and every other
                // value, including 0, maps to 3.
                if (pattern.trend_strength == 1)
                {
                    convertView.FindViewById<ImportantView>(Resource.Id.importantView1)
                        .setImportance(1);
                }
                else if (pattern.trend_strength == 2 || pattern.trend_strength == 3)
                {
                    convertView.FindViewById<ImportantView>(Resource.Id.importantView1)
                        .setImportance(2);
                }
                else
                {
                    convertView.FindViewById<ImportantView>(Resource.Id.importantView1)
                        .setImportance(3);
                }
                float[] matr = new float[] { -0.1f,-0.9f, -0.0f, 0, 255,
                -0.496f, -0.2f, -0.205f, 0, 255,
                -0.51f, -0.35f, -0.0f, 0, 255,
                0, 0, 0, 1, 0 };
                // The dark theme gets this matrix and the sepia theme a slightly changed one.
                // Other themes leave the image unfiltered.
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppThemeDark)
                {
                    image.SetColorFilter(new Android.Graphics.ColorMatrixColorFilter(matr));
                }
                else if (Manager_Configuration.user_Settings.tema == Resource.Style.SepiaTheme)
                {
                    matr = new float[] { 0.03f, -0.9f, -0.0f, 0, 255,
                -0.496f, -0.2f, -0.175f, 0, 255,
                -0.52f, -0.35f, -0.0f, 0, 255,
                0, 0, 0, 1, 0 };
                    image.SetColorFilter(new Android.Graphics.ColorMatrixColorFilter(matr));
                }
                // Clears any earlier Glide request on the view before starting a new load, which
                // shows the placeholder and cross-fades over 200 ms.
                Glide.With(Activity)
                    .Clear(image);
                Glide.With(Activity)
                        .Load(pattern.first_image)
                        .Transition(Bumptech.Glide.Load.Resource.Drawable.DrawableTransitionOptions
                        .WithCrossFade(200))
                        .Placeholder(Resource.Drawable.thumbnail_pattern)
                        .Into(image);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Hides the tapped image about 100 ms after the click and shows it again 500 ms later. The
        /// sleeps run on pool threads, so the UI thread is not blocked.
        /// </summary>
        private async void changeAlpha(View selected)
        {
            await Task.Run(() => { Thread.Sleep(100); });
            selected.Alpha = 0f;
            await Task.Run(() => { Thread.Sleep(500); });
            selected.Alpha = 1f;
        }
        public override void OnStop()
        {
            // Cancels whatever work holds the adapter's token source when the fragment stops. The
            // first download started in initView does not use it.
            if (adapter != null && adapter.cancelTokenSource != null)
            {
                adapter.cancelTokenSource.Cancel();
            }
            base.OnStop();
        }
        public void Disenable()
        {
            try
            {
                View recyclerView = View.FindViewById<RecyclerView>(Resource.Id.list_pattern);
                ViewGroup viewGroup = (ViewGroup)recyclerView;
                // GetChildAt indexes the attached child views, not adapter positions. With fewer
                // children, it returns null and the resulting NullReferenceException is caught.
                View foundView = viewGroup.GetChildAt(adapter.ItemCount - 1);
                foundView.FindViewById(Resource.Id.skeletons_container).Visibility = ViewStates.Gone;
            }
            catch (NullReferenceException) { }
        }
        /// <summary>
        /// Reloads the list content while showing skeletons and hiding the list, then scrolls back
        /// to the top. Any NullReferenceException, such as when there is no view any more, ends it
        /// quietly.
        /// </summary>
        public async void ApplyFilter()
        {
            try
            {
                View.FindViewById(Resource.Id.skeletons_container).Visibility = ViewStates.Visible;
                var is_updated = false;
                View.FindViewById<RecyclerView>(Resource.Id.list_pattern).Visibility = ViewStates.Gone;
                await Task.Run(() =>
                {
                    // The adapter field can be null when this runs before initView has assigned
                    // it, so it is taken from the RecyclerView if one is attached; with none yet,
                    // initView's own load fills the list.
                    if (adapter == null)
                    {
                        if (View != null && View.FindViewById<RecyclerView>(Resource.Id.list_pattern) != null)
                            adapter =
                                View.FindViewById<RecyclerView>(Resource.Id.list_pattern).GetAdapter()
                                    as AdapterPattern;
                    }

                    // UpdateContent gets null here instead of the parent view passed by OnResume
                    // and pull-to-refresh.
                    is_updated = adapter?.UpdateContent(null) ?? false;
                });
                View.FindViewById(Resource.Id.skeletons_container).Visibility = ViewStates.Gone;
                View.FindViewById<RecyclerView>(Resource.Id.list_pattern).ScrollToPosition(0);
                View.FindViewById<RecyclerView>(Resource.Id.list_pattern).Visibility = ViewStates.Visible;
            }
            catch (NullReferenceException) { }
        }
    }
}
