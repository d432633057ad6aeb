/*
 * Shows the glossary as a searchable, fast-scrolling list inside a swipe-dismissable activity.
 * OnCreate applies the user's theme, inflates the layout, shows the loading placeholder and starts
 * the async initView. initView loads Glossary entries off the UI thread, then builds the
 * RecyclerView, adapter, fast scroller, insets handling and the search bar back on the UI thread.
 * Typed search text goes from the EditText's TextChanged into adapter.Search. Back press and
 * CloseActivity share one exit that returns Result.Ok and clears
 * HomeWindow.block_open_view_activity.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Google.Android.Material.Dialog;
using Google.Android.Material.Tabs;
using ME.Zhanghai.Android.Fastscroll;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace bridarex
{
    /// <summary>
    /// The listed config changes are handled by the activity itself rather than by recreation, so a
    /// rotation does not restart the async load. AdjustPan pans the window instead of resizing it
    /// when the keyboard opens.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = Android.Content.PM.LaunchMode.SingleTask)]
    public class GlossaryView : SwipeDismissBaseActivity, ValueAnimator.IAnimatorUpdateListener
    {
        /// <summary>
        /// Assigned in initView only after the await. The TextChanged handler is attached after
        /// this assignment, so it always sees a non-null adapter.
        /// </summary>
        private AdapterGlossariy adapter;
        private bool isshadow = false;
        private View tablayout;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The theme has to be applied before base.OnCreate and SetContentView so the inflated
            // views resolve its attributes. It is skipped when it already matches the manifest
            // theme.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.style_view_activity_standart)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_glossary_view);
            // Shows the swiperefresh parent as a placeholder. It stays visible until initView
            // finishes wiring the list and hides it.
            configurateSkeleton();
            // initView is async void, so OnCreate continues at its first await without waiting for
            // the data.
            initView();
            ChangeSwipeControl(true, FindViewById(Resource.Id.appbarLayout));
        }
        private void configurateSkeleton()
        {
            (FindViewById(Resource.Id.swiperefresh).Parent as View).Visibility = ViewStates.Visible;
        }

        public override void CloseActivity()
        {
            var i = new Intent();
            SetResult(Result.Ok, i);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false);
            Finish();
        }

        public override void OnBackPressed()
        {
            CloseActivity();
        }

        

        /// <summary>
        /// Loads the entries in two tiers, builds the list, then wires the search toggle. Every
        /// step after the await runs on the UI thread, because the Android synchronization context
        /// resumes there.
        /// </summary>
        public async void initView()
        {
            // Read on the UI thread and captured by the background lambda.
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            Glossary[] list = null;
            await Task.Run(() =>
            {
                // A download is attempted only while status_glossary is start. In every other
                // state list stays null and the fallback below runs.
                if (Manager_Configuration.status_glossary == StatusLoading.start)
                    list = DownLoadService.GetGlossary(this);
                if (list == null)
                {
                    // The fallback is the JSON saved under "glossary", or the bundled vocab string
                    // resource when that key is absent. Either one must be a JSON array of
                    // Glossary objects.
                    string str_data = prefs.GetString("glossary", Resources.GetString(Resource.String.vocab));
                    list = JArray.Parse(str_data).ToObject<Glossary[]>();
                }
            });

            // Any null view lookup aborts the rest of the wiring silently. Because the placeholder
            // is hidden only as the last step, it then stays on screen.
            try
            {
                RecyclerView lv = this.FindViewById<RecyclerView>(Resource.Id.listView);
                var dividerItemDecorationG = new DividerItemDecoration(this, DividerItemDecoration.Vertical);
                dividerItemDecorationG.Drawable = AndroidX.Core.Content.ContextCompat.GetDrawable(this, Resource.Drawable.divider);

                lv.AddItemDecoration(dividerItemDecorationG);
                lv.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(this));


                adapter = new AdapterGlossariy(this, list);
                lv.SetAdapter(adapter);

                // The theme colour colorPrimaryLite2 is passed twice and transparent once. The
                // scroller itself is built later inside the insets listener.
                var b = new FastScrollerBuilder(lv);
                TypedValue typed_value_2 = new TypedValue();
                Theme.ResolveAttribute(Resource.Attribute.colorPrimaryLite2, typed_value_2, true);
                var fastScroller = b.UseDefaultStyle(new Android.Graphics.Color(typed_value_2.Data), Android.Graphics.Color.Transparent, new Android.Graphics.Color(typed_value_2.Data));
                // Clearing the listeners first leaves exactly one listener attached, the one tied
                // to text_title.
                lv.ClearOnScrollListeners();
                lv.AddOnScrollListener(new scrollListener(FindViewById(Resource.Id.text_title)));
                lv.SetOnApplyWindowInsetsListener(new ScrollingViewOnApplyWindowInsetsListener(lv, fastScroller.Build()));




                // The first tap on a non-empty search only clears the text, which through
                // TextChanged calls adapter.Search(""). A tap on an empty field leaves search
                // mode: the field and this button are hidden, the title comes back, the search
                // button reappears and the keyboard closes.
                FindViewById<View>(Resource.Id.EdittextFocus).Click += (s1, e1) => {
                    if (FindViewById<EditText>(Resource.Id.editSearch).Text == "")
                    {
                        FindViewById<EditText>(Resource.Id.editSearch).Visibility = ViewStates.Gone;
                        (s1 as View).Visibility = ViewStates.Gone;
                        FindViewById<TextView>(Resource.Id.text_title).SetText(Resource.String.glossary);
                        FindViewById<View>(Resource.Id.btnSearch).Visibility = ViewStates.Visible;
                        InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                        imm.HideSoftInputFromWindow(Window.DecorView.WindowToken, HideSoftInputFlags.None);
                    }
                    else
                        FindViewById<EditText>(Resource.Id.editSearch).Text = "";
                };
                // Opens search mode, the reverse of the handler above. The EditText gets focus
                // before ShowSoftInput because the keyboard attaches to the focused view.
                FindViewById<View>(Resource.Id.btnSearch).Click += (s1, e1) => {
                    FindViewById<EditText>(Resource.Id.editSearch).Visibility = ViewStates.Visible;
                    FindViewById<TextView>(Resource.Id.text_title).Text = "";
                    FindViewById<View>(Resource.Id.btnSearch).Visibility = ViewStates.Gone;
                    FindViewById<View>(Resource.Id.EdittextFocus).Visibility = ViewStates.Visible;

                    FindViewById<EditText>(Resource.Id.editSearch).RequestFocus();
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    imm.ShowSoftInput(FindViewById<EditText>(Resource.Id.editSearch), ShowFlags.Implicit);
                };
                EditText edittext = FindViewById<EditText>(Resource.Id.editSearch);

                // Runs on every edit with the full current text, not the changed part.
                edittext.TextChanged += (e, s) =>
                {
                    adapter.Search(s.Text.ToString());
                };

                (FindViewById(Resource.Id.swiperefresh).Parent as View).Visibility = ViewStates.Gone;
                
            }
            catch (NullReferenceException)
            {

            }
            catch (Java.Lang.NullPointerException)
            {
                
            }
        }
        /// <summary>
        /// AnimatedValue is unboxed as float, so the driving animator must produce float values.
        /// </summary>
        public void OnAnimationUpdate(ValueAnimator animation)
        {
            tablayout.Elevation = (float)animation.AnimatedValue;
        }

        /// <summary>
        /// Matches the AdapterView.ItemLongClick signature. It copies the row's textView1 text to
        /// the clipboard under the label "term", vibrates, then shows a custom toast.
        /// </summary>
        private void FragmentGlossariy_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            try
            {
                ClipboardManager clipboardManager = (ClipboardManager)GetSystemService(ClipboardService);
                string term = e.View.FindViewById<TextView>(Resource.Id.textView1).Text;
                ClipData clipData = ClipData.NewPlainText("term", term);
                clipboardManager.PrimaryClip = clipData;
                // Kept in its own try so a missing vibrator service does not skip the toast.
                try
                {
                    Vibrator v = (Vibrator)GetSystemService(Context.VibratorService);
                    // From API 26 a 50 ms one-shot at amplitude 5 (valid range 1–255) is used.
                    // Older devices get the deprecated 100 ms Vibrate call.
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
                        v.Vibrate(VibrationEffect.CreateOneShot(50, amplitude: 5));
                    else
#pragma warning disable CS0618 // Тип или член устарел
                        v.Vibrate(100);
#pragma warning restore CS0618 // Тип или член устарел
                }
                catch (Java.Lang.NullPointerException)
                {
                }

                // Inflated without a parent because the Toast owns the view. It is placed at the
                // bottom with an 80 px vertical offset.
                View view = LayoutInflater.From(this).Inflate(Resource.Layout.my_toast, null, false);
                view.FindViewById<TextView>(Resource.Id.message_toast).Text = Resources.GetString(Resource.String.toast_text);
                Toast toast = new Toast(this);
                toast.SetGravity(GravityFlags.Bottom, 0, 80);

                toast.View = view;
                toast.Duration = ToastLength.Short;
                toast.Show();
            }
            catch (Java.Lang.NullPointerException)
            {
            }

        }
        /// <summary>
        /// A TextView that also implements IConsumer. Accept ignores its argument, and every
        /// constructor just passes through to TextView.
        /// </summary>
        class popupView : TextView, AndroidX.Core.Util.IConsumer
        {

            public popupView(Context context) : base(context)
            {
            }

            public popupView(Context context, IAttributeSet attrs) : base(context, attrs)
            {
            }

            public popupView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
            {
            }

            public void Accept(Java.Lang.Object t)
            {
            }
        }
        /// <summary>
        /// Captures the view's padding once at construction and adds the current system window
        /// insets on each dispatch, so repeated dispatches never accumulate. Example: original
        /// bottom padding 16 with a 48 inset gives 64, and a later 0 inset gives back 16.
        /// </summary>
        public class ScrollingViewOnApplyWindowInsetsListener : Java.Lang.Object, View.IOnApplyWindowInsetsListener
        {
            private Android.Graphics.Rect mPadding = new Android.Graphics.Rect();

            private FastScroller mFastScroller;

            public ScrollingViewOnApplyWindowInsetsListener(View view, FastScroller fastScroller)
            {
                // With a null view the base padding stays at all zeros.
                if (view != null)
                {
                    mPadding.Set(view.PaddingLeft, view.PaddingTop, view.PaddingRight, view.PaddingBottom);
                }

                mFastScroller = fastScroller;

            }

            public WindowInsets OnApplyWindowInsets(View view, WindowInsets insets)
            {
                // Only the left, right and bottom insets are added; the top padding is left as it
                // was.
                view.SetPadding(mPadding.Left + insets.SystemWindowInsetLeft, mPadding.Top,
                   mPadding.Right + insets.SystemWindowInsetRight,
                   mPadding.Bottom + insets.SystemWindowInsetBottom);

                if (mFastScroller != null)
                {
                    // The fast scroller receives only the raw insets, without the view's own
                    // padding.
                    mFastScroller.SetPadding(insets.SystemWindowInsetLeft, 0,
                        insets.SystemWindowInsetRight, insets.SystemWindowInsetBottom);
                }
                // Returned unconsumed, so the insets stay available for further handling.
                return insets;
            }
        }
    }
}
