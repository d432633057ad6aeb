/*
 * Shows a two-page swipeable screen with tabs. The first page is a FragmentPattern and the second
 * a FragmentSignals, and FragmentAdapterPatternMain builds both with the same page and id taken
 * from this fragment's arguments. OnViewCreated sets up the toolbar, an optional notification
 * banner, the adapter, the tab labels, menu swapping on page change and the starting page, in that
 * order. Toolbar menu items open a filter activity, and OnActivityResult refreshes the filter icon
 * and tells the visible page to reapply its filter. forceToFirstPage and the static isstart flag
 * let other code move the pager from outside.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Firebase.Analytics;
using Google.Android.Material.Tabs;
using Newtonsoft.Json.Linq;
using static AndroidX.ViewPager2.Widget.ViewPager2;
using static Google.Android.Material.Tabs.TabLayoutMediator;

namespace bridarex
{
    /// <summary>
    /// Creates its two page fragments once, in the constructor, and hands back those same
    /// instances, so code holding the adapter can reach the live page fragments by position.
    /// </summary>
    public class FragmentAdapterPatternMain : AndroidX.ViewPager2.Adapter.FragmentStateAdapter
    {
        public override bool ContainsItem(long itemId)
        {
            return base.ContainsItem(itemId);
        }
        /// <summary>
        /// Indexed by pager position: 0 is the patterns page and 1 is the signals page.
        /// forceToFirstPage reads entry 0 directly to reach its views.
        /// </summary>
        public AndroidX.Fragment.App.Fragment[] mass;
        public override int ItemCount => mass.Length;
        public FragmentAdapterPatternMain(AndroidX.Fragment.App.FragmentManager fm, AndroidX.Lifecycle.Lifecycle lifecycle, int page, string id) : base(fm, lifecycle)
        {
            // Both pages get identical page and id values, which are -1 and "" when the host
            // fragment has no arguments.
            mass = new AndroidX.Fragment.App.Fragment[2] { new FragmentPattern() {page=page,id=id }, new FragmentSignals(){page = page, id = id } };
        }
        public override AndroidX.Fragment.App.Fragment CreateFragment(int p0)
        {
            // Returns the prebuilt instance instead of a new one, so OnActivityResult can call
            // this to get the fragment already on screen. Any position above 1 throws
            // IndexOutOfRangeException.
            return mass[p0];
        }
    }
    class Fragment_Pattern_Main : AndroidX.Fragment.App.Fragment, iforceToFirstPage, ITabConfigurationStrategy
    {
        /// <summary>
        /// One-shot request to open on the signals page. OnViewCreated consumes it and resets it to
        /// false, so only the next view creation is affected.
        /// </summary>
        public static bool isstart = false;
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container,
           Android.OS.Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_main_patterns, container, false);
        }

        /// <summary>
        /// Switches to page 0 without animation, then scrolls that page's list to its first row. If
        /// this fragment or page 0 has no view yet, the NullReferenceException is swallowed and the
        /// call does nothing.
        /// </summary>
        public void forceToFirstPage()
        {
            try
            {
                var model = View.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pagerfront);
                model.SetCurrentItem(0, false);
                ((model.Adapter as FragmentAdapterPatternMain).mass[0].View.FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.list_new_tasks)).ScrollToPosition(0);
            } catch (NullReferenceException)
            {

            }
        }
        public override void OnViewCreated(Android.Views.View view, Android.OS.Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // A missing view or null value at any step aborts the rest of this setup silently,
            // because both the Java and the .NET null exceptions are caught below.
            try
            {
                AndroidX.ViewPager2.Widget.ViewPager2 model = View.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pagerfront);
                view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Title = Resources.GetString(Resource.String.str_name_top_product);
                Google.Android.Material.Tabs.TabLayout tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);
                // The mediator is only attached further down, after the adapter is set, because it
                // builds one tab per adapter item when it attaches.
                TabLayoutMediator tabLayoutMediator = new TabLayoutMediator(tabLayout, model, this);
                tabLayout.TabMode = 1;
                var prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(Activity);

                // The banner appears only when is_euro is set. Its text comes from the
                // "notification" preference and falls back to the "notification" key of the
                // bundled JSON config string, so a missing key in both places leaves the banner
                // empty.
                if (Manager_Configuration.is_euro)
                {
                    View.FindViewById(Resource.Id.notification_top).Visibility = ViewStates.Visible;
                    String res = prefs.GetString("notification", "");
                    if(res == "")
                    {
                        res = JObject.Parse(Resources.GetString(Resource.String.recource_only_config)).SelectToken("notification")?.ToString()??"";
                    }
                    View.FindViewById<Android.Widget.TextView>(Resource.Id.notification_top).Text = res;
                    // Moves the pager down by euro_text_hight pixels to leave room for the banner.
                    model.TranslationY = Manager_Configuration.euro_text_hight;
                    // Each tap opens a new full-screen, cancelable dialog with two close buttons.
                    // Its body is the "message" preference parsed as legacy-mode HTML, or empty
                    // text when that preference is unset.
                    View.FindViewById(Resource.Id.notification_top).Click +=
                (Object e, EventArgs t2) =>
                {
                    Android.App.Dialog dialog = new Android.App.Dialog(Activity, Resource.Style.FullscreenTheme);
                    dialog.SetCancelable(true);
                    dialog.SetContentView(Resource.Layout.main_forecasting_help);

                    dialog.Show();
                    dialog.FindViewById(Resource.Id.close_help_dialog).Click += (Object s1, EventArgs e1) =>
                    {
                        dialog.Dismiss();
                    };

                    dialog.FindViewById(Resource.Id.close_help_dialog2).Click += (Object s1, EventArgs e1) =>
                    {
                        dialog.Dismiss();
                    };
                    dialog.FindViewById<Android.Widget.TextView>(Resource.Id.help_dialog_text).TextFormatted = AndroidX.Core.Text.HtmlCompat.FromHtml(prefs.GetString("message", ""), AndroidX.Core.Text.HtmlCompat.FromHtmlModeLegacy);

                    Android.Views.Animations.Animation animgada = Android.Views.Animations.AnimationUtils.LoadAnimation(Activity, Resource.Animation.configAnimation);
                    dialog.FindViewById(Resource.Id.help_dialog_content).StartAnimation(animgada);
                };
                }

                // Without arguments the pages get -1 and "", the same defaults GetInt and
                // GetString use when keys are missing.
                if (Arguments != null)
                {
                    model.Adapter = new FragmentAdapterPatternMain(Activity.SupportFragmentManager, Lifecycle, Arguments.GetInt("idpage", -1), Arguments.GetString("id", ""));
                } else
                {
                    model.Adapter = new FragmentAdapterPatternMain(Activity.SupportFragmentManager, Lifecycle, -1, "");
                }
                // The adapter was only just assigned, so the current item is normally 0 here.
                // Whatever menu is inflated now is cleared and replaced with patterns_menu below.
                if (View.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pagerfront).CurrentItem == 0)
                {
                    View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).InflateMenu(Resource.Menu.patterns_menu);
                }
                else
                {
                    View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).InflateMenu(Resource.Menu.signals_menu);
                }
                // Attached only once, but it checks the clicked item id, so it serves both menus.
                // The patterns item opens FilterForPatterns, and any other item opens
                // FilterForSignals with pref_string set to "selectedsignals". Both use request
                // code 10, which OnActivityResult does not check.
                View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).MenuItemClick += 
                    (object s, AndroidX.AppCompat.Widget.Toolbar.MenuItemClickEventArgs e) =>
                {
                    Intent intent = null;
                    if (e.Item.ItemId == Resource.Id.patterns)
                    {
                        intent = new Intent(Activity, typeof(FilterForPatterns));
                    }
                    else
                    {
                        intent = new Intent(Activity, typeof(FilterForSignals));
                        intent.PutExtra("pref_string", "selectedsignals");
                    }
                    HomeWindow.block_open_view_activity = true;
                    StartActivityForResult(intent, 10);
                    Activity.OverridePendingTransition(Resource.Animation.fade_left_in, 0);
                };
                View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.Clear();
                View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).InflateMenu(Resource.Menu.patterns_menu);
                // The first menu item's icon marks the pattern filter state: tune_green when
                // filter_pattern is set, plain tune otherwise.
                if (!Manager_Configuration.filter_pattern)
                {
                    View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.GetItem(0).SetIcon(Resource.Drawable.tune);
                }
                else
                {
                    View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.GetItem(0).SetIcon(Resource.Drawable.tune_green);
                }
                // Runs on each page selection with the new position. It logs a Firebase
                // screen_view named ViewSignalsList for position 1 and ViewPatternsList for any
                // other position, and swaps the toolbar menu to match.
                model.RegisterOnPageChangeCallback(new Activiti.ViewPagerCallback((position) =>
                {
                    if (position == 1)
                    {
                        var bundle = new Android.OS.Bundle();
                        bundle.PutString("screen_name", "ViewSignalsList");
                        bundle.PutString("screen_class", "ViewSignalsList");
                        FirebaseAnalytics.GetInstance(Context).LogEvent("screen_view", bundle);

                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.Clear();
                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).InflateMenu(Resource.Menu.signals_menu);
                    }
                    else
                    {
                        var bundle = new Android.OS.Bundle();
                        bundle.PutString("screen_name", "ViewPatternsList");
                        bundle.PutString("screen_class", "ViewPatternsList");
                        FirebaseAnalytics.GetInstance(Context).LogEvent("screen_view", bundle);

                        // The menu is cleared again right after this inflate, so the patterns page
                        // ends up with only patterns_menu and its filter icon.
                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.Clear();
                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).InflateMenu(Resource.Menu.signals_menu);

                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.Clear();
                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).InflateMenu(Resource.Menu.patterns_menu);
                        if (!Manager_Configuration.filter_pattern)
                        {
                            View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.GetItem(0).SetIcon(Resource.Drawable.tune);
                        }
                        else
                        {
                            View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.GetItem(0).SetIcon(Resource.Drawable.tune_green);
                        }
                    }
                }));
                // Attaching now gives one tab per adapter item, which is two, each labelled
                // through OnConfigureTab.
                tabLayoutMediator.Attach();
                if (Arguments != null)
                {
                    // An idpage of -1 means no page was requested. Any other value is assigned
                    // through the CurrentItem setter, which ViewPager2 animates.
                    int page=Arguments.GetInt("idpage", -1);
                    if (page != -1)
                    {
                        model.CurrentItem = page;
                    }
                }
                // Checked after idpage, so it takes priority. For example, idpage 0 with isstart
                // true still ends on page 1.
                if (isstart)
                {
                    isstart = false;
                    model.SetCurrentItem(1, false);
                }
            }
            catch (Java.Lang.NullPointerException)
            {
            }
            catch(NullReferenceException)
            {

            }
        }

        /// <summary>
        /// Data that is null, as from a filter screen closed without a result intent, leaves
        /// everything unchanged. The icon refresh applies only while the patterns page is showing,
        /// because only patterns_menu carries that icon logic.
        /// </summary>
        public override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            try { 
                if (data == null)
                {
                    return;
                }
                if (View.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pagerfront).CurrentItem == 0)
                {
                    if (!Manager_Configuration.filter_pattern)
                    {
                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.GetItem(0).SetIcon(Resource.Drawable.tune);
                    }
                    else
                    {
                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront).Menu.GetItem(0).SetIcon(Resource.Drawable.tune_green);
                    }
                }
                // The filter is reapplied only when the filter screen reports "is_change".
                // CreateFragment returns the live instance, so ApplyFilter runs on the page the
                // user sees, and the base method is called only in this branch.
                if (data.GetBooleanExtra("is_change", false))
                {
                    if (View.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pagerfront).CurrentItem == 0)
                    {
                        ((FragmentPattern)(View.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pagerfront).Adapter as FragmentAdapterPatternMain).CreateFragment(0)).ApplyFilter();
                    }
                    else
                    {
                        ((FragmentSignals)(View.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pagerfront).Adapter as FragmentAdapterPatternMain).CreateFragment(1)).ApplyFilter();
                    }

                    base.OnActivityResult(requestCode, resultCode, data);
                }
            }
            catch(NullReferenceException)
            {

            }
        }
        /// <summary>
        /// p1 is the tab position and indexes the tabNameSignalPatternMain string array, which
        /// needs at least two entries. The strings are converted to ICharSequence because SetText
        /// takes one.
        /// </summary>
        public void OnConfigureTab(TabLayout.Tab p0, int p1)
        {
            p0.SetText(CharSequence.ArrayFromStringArray(Resources.GetStringArray(Resource.Array.tabNameSignalPatternMain))[p1]);
        }
    }
}
