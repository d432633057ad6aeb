/*
 * Hosts the news section: a ViewPager2 of news-list fragments joined to a TabLayout by a
 * TabLayoutMediator, an optional top banner, and deep-link opening of a single item.
 * FragmentAdapterNews builds every page fragment up front and returns those same instances, so
 * this class reaches live pages through its mass array, for example to reset the first list or to
 * re-filter the analytics page after the filter screen returns. Each page change logs a
 * screen-view event, resizes the banner for the crypto page and swaps the toolbar menu for the
 * analytics page. The selected page is saved on stop and restored when the view is created again.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Text;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Adapter;
using AndroidX.ViewPager2.Widget;
using Firebase.Analytics;
using Google.Android.Material.Tabs;
using bridarex;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace bridarex
{
    class ListNewsWindow : AndroidX.Fragment.App.Fragment, bridarex.iforceToFirstPage, TabLayoutMediator.ITabConfigurationStrategy
    {
        /// <summary>
        /// Holds the banner text while the crypto page shows its own message; empty means there is
        /// nothing to restore.
        /// </summary>
        string euro = "";
        /// <summary>
        /// True while the toolbar carries the analytics search and filter menu, so leaving that
        /// page clears the menu only once.
        /// </summary>
        bool is_filter_show;
        /// <summary>
        /// Guards the about tooltip so further taps do nothing until the current animation ends.
        /// </summary>
        bool is_animated;
        /// <summary>
        /// Compared with the toolbar's bottom edge to pick the about tooltip's top margin.
        /// </summary>
        public static int offsetRotTopMarginAbout;
        static int lastSelectedPageIndex;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.list_news, container, false);
        }

        [Obsolete]
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            try
            {

                // Only a result Intent is handled; a null data returns before the menu is touched.
                if (data == null)
                    return;

                try
                {
                    // Index 1 is the filter item, inflated after the search item when the
                    // analytics page is shown; the catches cover a missing view, or a menu without
                    // that item on other pages.
                    if (!Manager_Configuration.filter_analitika)
                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).Menu.GetItem(1).SetIcon(Resource.Drawable.ic_filter);
                    else
                        View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).Menu.GetItem(1).SetIcon(Resource.Drawable.ic_filter_check);

                }
                catch (NullReferenceException ex) { }
                catch (Java.Lang.IndexOutOfBoundsException ex1) { }

                switch (requestCode)
                {
                    case 1:
                        if (data.GetStringExtra("type") == "TopNews")
                        {
                            var position = data.GetStringExtra("position");
                        }
                        break;

                    case 10:
                        // Request 10 comes back from the analytics filter screen.
                        // CreateFragment(3) returns the live analytics instance held by the
                        // adapter, not a new one, so ApplyFilter reloads the list the user is
                        // looking at.
                        if (data.GetBooleanExtra("is_change", false))
                        {
                            var fragment = View.FindViewById<ViewPager2>(Resource.Id.pager).Adapter as FragmentAdapterNews;
                            (fragment.CreateFragment(3) as ListOfAnaliticNews).ApplyFilter();
                        }
                        break;
                }
                base.OnActivityResult(requestCode, resultCode, data);
            }
            catch (NullReferenceException ex) { }
        }

        public void forceToFirstPage()
        {
            try
            {
                // Jumps to the first tab without animation and scrolls its list to the top;
                // mass[0] is the same instance the pager shows, and a null view or adapter is
                // swallowed.
                View.FindViewById<ViewPager2>(Resource.Id.pager).SetCurrentItem(0, false);
                var fragment = (View.FindViewById<ViewPager2>(Resource.Id.pager).Adapter as FragmentAdapterNews).mass[0];
                fragment.View.FindViewById<RecyclerView>(Resource.Id.rec).ScrollToPosition(0);
            }
            catch (NullReferenceException ex) { }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            var pager = View.FindViewById<ViewPager2>(Resource.Id.pager);
            TabLayout tablayout = view.FindViewById<TabLayout>(Resource.Id.tablayout);
            // Smooth scrolling and auto-refresh are both on, and this class supplies the tab
            // titles through OnConfigureTab. Attach is called only after the adapter is set below,
            // because the mediator needs the adapter to read the page count.
            var tabLayoutMediator = new TabLayoutMediator(tablayout, pager, true, true, this);
            var id_news = "";

            // id_news carries an optional deep-link identifier; an empty value means no item is
            // opened.
            if(Arguments != null)
                id_news = Arguments.GetString("id_news", "");
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);

            if (Manager_Configuration.is_euro)
            {
                View.FindViewById(Resource.Id.euroText).Visibility = ViewStates.Visible;

                // The banner text comes from saved preferences, falling back to the "notification"
                // field of the appstrings JSON resource when nothing is saved.
                var text = prefs.GetString("notification", "");

                if (text == "")
                    text = JObject.Parse(Resources.GetString(Resource.String.appstrings))["notification"]?.ToString() ?? "";

                var te = View.FindViewById<TextView>(Resource.Id.euroText);
                te.Text = text;
                // Tapping the banner opens a full-screen dialog that renders the saved "message"
                // preference as HTML; both the dark backdrop and the close button dismiss it.
                View.FindViewById(Resource.Id.euroText).Click += delegate
                {
                    Dialog dialog = new Dialog(Activity, Resource.Style.FullScreenDialogStyle);
                    dialog.SetCancelable(true);
                    dialog.SetContentView(Resource.Layout.diolog_euro_message);
                    dialog.Show();

                    dialog.FindViewById(Resource.Id.black_layout).Click += (s1, e1) => { dialog.Dismiss(); };
                    dialog.FindViewById(Resource.Id.close).Click += (s1, e1) => { dialog.Dismiss(); };

                    dialog.FindViewById<TextView>(Resource.Id.message).TextFormatted = HtmlCompat.FromHtml(prefs.GetString("message", ""), HtmlCompat.FromHtmlModeLegacy);
                    Animation animation;
                    animation = AnimationUtils.LoadAnimation(Activity, Resource.Animation.scale);
                    dialog.FindViewById(Resource.Id.main_layout).StartAnimation(animation);
                };

                // The banner's height is 0 before layout, so on first use the pager padding is set
                // after a 100 ms delay and the measured height is cached in Manager_Configuration.
                // Later views reuse the cached value directly.
                if (Manager_Configuration.euro_text_hight == 0)
                    tablayout.PostDelayed(delegate
                    {
                        pager.SetPadding(0, te.Height, 0, 0);
                        Manager_Configuration.euro_text_hight = te.Height;
                    }, 100);
                else
                    pager.SetPadding(0, Manager_Configuration.euro_text_hight, 0, 0);
            }

            // The Russian-language setting selects the 10-page set that includes the Russian news
            // page; any other language gets 9 pages.
            pager.Adapter = new FragmentAdapterNews(Activity.SupportFragmentManager, Lifecycle, Manager_Configuration.user_Settings.language == "ru");
            pager.RegisterOnPageChangeCallback(new bridarex.Activiti.ViewPagerCallback(position =>
              {
                  // Default name covers index 8 in the 10-tab set.
                  var name_tab = "ListOfRussianNews";
                  switch (position)
                  {
                      case 0: name_tab = "ListOfTopNews"; break;
                      case 1: name_tab = "ListOfFrashNews"; break;
                      case 2: name_tab = "ListOfForexNews"; break;
                      case 3: name_tab = "ListOfAnaliticNews"; break;
                      case 4: name_tab = "ListOfCryptoNews"; break;
                      case 5: name_tab = "ListOfForumNews"; break;
                      case 6: name_tab = "ListOfPhotoNews"; break;
                      case 7: name_tab = "ListOfPhotoNews"; break;
                      case 8: if (pager.Adapter.ItemCount == 9) name_tab = "ListOfForexHumor"; break;
                      case 9: name_tab = "ListOfForexHumor"; break;
                  }

                  // Logs a screen-view event whose screen name and screen class are both the
                  // chosen tab name.
                  Bundle bl = new Bundle();
                  bl.PutString(FirebaseAnalytics.Param.ScreenName, name_tab);
                  bl.PutString(FirebaseAnalytics.Param.ScreenClass, name_tab);
                  FirebaseAnalytics.GetInstance(Context).LogEvent(FirebaseAnalytics.Event.ScreenView, bl);

                  // On page 4 the banner temporarily shows the crypto message. The current text is
                  // saved in euro, the new text is measured at most the screen width wide with
                  // unbounded height, and the pager is padded by that height plus smallMargin.
                  if (position == 4)
                  {
                      if (Manager_Configuration.is_euro)
                      {
                          euro = View.FindViewById<TextView>(Resource.Id.euroText).Text;
                          View.FindViewById<TextView>(Resource.Id.euroText).Text = Resources.GetString(Resource.String.appstrings_new_cripto);

                          var widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(Manager_Configuration.getScreenWidth(Activity), MeasureSpecMode.AtMost);
                          var heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                          View.FindViewById<TextView>(Resource.Id.euroText).Measure(widthMeasureSpec, heightMeasureSpec);

                          pager.SetPadding(0, View.FindViewById<TextView>(Resource.Id.euroText).MeasuredHeight + (int)Java.Lang.Math.Round(Resources.GetDimension(Resource.Dimension.smallMargin)), 0, 0);
                          pager.RequestLayout();
                      }
                  }
                  else if (Manager_Configuration.is_euro && euro != "")
                  {
                      // Leaving page 4 restores the saved banner text and the cached padding, then
                      // clears euro so this runs once per visit.
                      View.FindViewById<TextView>(Resource.Id.euroText).Text = euro;
                      euro = "";
                      pager.SetPadding(0, Manager_Configuration.euro_text_hight, 0, 0);
                  }

                  // Page 3 rebuilds the toolbar menu with search first and then filter, so filter
                  // lands at index 1. Its icon shows whether an analytics filter is active.
                  if (position == 3)
                  {
                      View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).Menu.Clear();
                      View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).InflateMenu(Resource.Menu.icon_search);
                      View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).InflateMenu(Resource.Menu.activity_filter);
                      if (!Manager_Configuration.filter_analitika)
                          View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).Menu.GetItem(1).SetIcon(Resource.Drawable.ic_filter);
                      else
                          View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).Menu.GetItem(1).SetIcon(Resource.Drawable.ic_filter_check);

                      is_filter_show = true;
                  }
                  else
                  {
                      if (is_filter_show)
                      {
                          is_filter_show = false;
                          View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).Menu.Clear();
                      }
                  }
              }));
            tabLayoutMediator.Attach();
            // Deep links have the form prefix.type.id and need at least three dot-separated parts.
            // With "x.analysis.42", the type "analysis" picks the analytics endpoint and 42
            // becomes the item id.
            if (id_news != null && id_news != "")
            {
                var mass = id_news.Split(".");
                var str_type = mass[1];
                var name_tab = "";
                var url = "";
                switch (str_type)
                {
                    case "analysis":
                        name_tab = "ViewedAnalitika1";
                        url = "get-analytics-by-id";
                        break;
                    case "forex-news":
                        name_tab = "ViewedForexNews1";
                        url = "get-news-forex-by-id";
                        break;
                    case "forex-humor":
                        // Index 8 is the humor page only in the 9-page set; in the Russian set
                        // that index holds the Russian news page.
                        if (Manager_Configuration.user_Settings.language != "ru")
                            pager.CurrentItem = 8;
                        name_tab = "Humor";
                        url = "get-humor-by-id";
                        break;
                    case "russian-economy":
                        name_tab = "ViewedAnalitika1";
                        url = "get-russian-economy-by-id";
                        break;
                    case "usdrur-news":
                        name_tab = "ViewedAnalitika1";
                        url = "get-news-usdrub-by-id";
                        break;
                    case "photonews":
                        name_tab = "PhotoNews";
                        url = "get-news-photo-by-id";
                        break;
                }

                // The shared HomeWindow flag stops a second item view from opening while one is
                // pending.
                if (!HomeWindow.block_open_view_activity)
                {
                    HomeWindow.block_open_view_activity = true;
                    var act = new bridarex.Activiti.Fragment_View_News();
                    var bundle = new Bundle();
                    bundle.PutBoolean("from_new", true);
                    bundle.PutString("type", name_tab);
                    bundle.PutBoolean("from_kotirovka", false);
                    bundle.PutString("url", url);
                    bundle.PutString("id", mass[2]);
                    bundle.PutInt("position", 0);
                    act.Arguments = bundle;
                    // A recognised type replaces the container directly, with no back stack entry.
                    // An unrecognised type leaves url empty and instead slides in with a "view"
                    // back stack entry.
                    if (url != "")
                        Activity.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.containerView, act, "").CommitAllowingStateLoss();
                    else
                        Activity.SupportFragmentManager.BeginTransaction().SetCustomAnimations(Resource.Animation.slideright_out, 0, 0, 0).Replace(Resource.Id.containerView, act, "").AddToBackStack("view").CommitAllowingStateLoss();
                }
            }

            // Restores the page saved by OnStop; this runs after any deep-link page change above.
            pager.SetCurrentItem(Manager_Configuration.last_news_position, false);

            // Tab 0 gets a custom view with an about button, which shows a tooltip only while that
            // page is current.
            TabLayout.Tab resultTab = tablayout.GetTabAt(0).SetCustomView(Resource.Layout.analitic_tab);
            resultTab.CustomView.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetStringArray(Resource.Array.news_type)[0];
            resultTab.CustomView.FindViewById(Resource.Id.action_about).Click += (s, e) =>
            {
                if (!is_animated && pager.CurrentItem == 0)
                {
                    var text = Activity.FindViewById(Resource.Id.textStat);
                    var view = Activity.FindViewById(Resource.Id.block_stat);
                    // The tooltip's top margin depends on whether the toolbar's bottom edge lies
                    // below offsetRotTopMarginAbout.
                    if (Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).Bottom > offsetRotTopMarginAbout)
                        ((ViewGroup.MarginLayoutParams)text.LayoutParameters).TopMargin = (int)Resources.GetDimension(Resource.Dimension.smallItemHeight);
                    else
                        ((ViewGroup.MarginLayoutParams)text.LayoutParameters).TopMargin = (int)Resources.GetDimension(Resource.Dimension.topMargin);

                    Animation animation = AnimationUtils.LoadAnimation(Context, Resource.Animation.about_tooltip);

                    text.Visibility = ViewStates.Visible;
                    view.Visibility = ViewStates.Visible;
                    text.StartAnimation(animation);
                    var drawable = new bridarex.Services.TooltipTextDrawable(Context);
                    drawable.setAnchor(text.PaddingLeft);
                    text.Background = drawable;
                    // Tapping the overlay hides the tooltip early. Otherwise the end of the
                    // animation hides it and re-enables the button.
                    view.Click += (a, d) => {
                        if (view != null)
                        {
                            text.ClearAnimation();
                            text.Visibility = ViewStates.Gone;
                            view.Visibility = ViewStates.Gone;
                        }
                     };

                    is_animated = true;
                    animation.AnimationEnd += (f, h) =>
                    {
                        is_animated = false;
                        if (view != null)
                        {
                            text.Visibility = ViewStates.Gone;
                            view.Visibility = ViewStates.Gone;
                        }
                    };
                }
            };

        }

        public override void OnStop()
        {
            // Saves the current page so the next OnViewCreated reopens it.
            Manager_Configuration.last_news_position = View.FindViewById<ViewPager2>(Resource.Id.pager).CurrentItem;
            base.OnStop();
        }

        public void OnConfigureTab(TabLayout.Tab p0, int p1)
        {
            // p1 indexes news_type, so that array needs at least as many entries as the adapter
            // has pages.
            p0.SetText(Resources.GetStringArray(Resource.Array.news_type)[p1]);
        }
    }

    /// <summary>
    /// Pager adapter backed by a fixed array of fragment instances created once in the constructor.
    /// ItemCount is the array length, and CreateFragment returns the stored instance for a position
    /// rather than a fresh fragment.
    /// </summary>
    public class FragmentAdapterNews : FragmentStateAdapter
    {
        public override int ItemCount => mass.Length;
        public AndroidX.Fragment.App.Fragment[] mass;
        public FragmentAdapterNews(AndroidX.Fragment.App.FragmentManager fragmentManager, AndroidX.Lifecycle.Lifecycle lifecycle, bool hasRussiaNews) : base(fragmentManager, lifecycle)
        {
            // Both sets share indices 0 to 7; the Russian set puts the Russian news page at 8 and
            // moves humor to 9.
            if (hasRussiaNews)
                mass = new AndroidX.Fragment.App.Fragment[] {
                    new ListOfTopNews(),
                    new ListOfFreshNews(),
                    new News.ListOfForexNews(),
                    new ListOfAnaliticNews(),
                    new Zenvodex.ListOfCryptoNews(),
                    new Zenvodex.ListOfForexTV(),
                    new AnalitikaForum.ListOfForumNews(),
                    new News.ListOfPhotoNews(),
                    new Zenvodex.ListOfRussianNews(),
                    new Zenvodex.ListOfHumorNews()
                };
            else
                mass = new AndroidX.Fragment.App.Fragment[] {
                    new ListOfTopNews(),
                    new ListOfFreshNews(),
                    new News.ListOfForexNews(),
                    new ListOfAnaliticNews(),
                    new Zenvodex.ListOfCryptoNews(),
                    new Zenvodex.ListOfForexTV(),
                    new AnalitikaForum.ListOfForumNews(),
                    new News.ListOfPhotoNews(),
                    new Zenvodex.ListOfHumorNews()
                };

        }

        public override bool ContainsItem(long itemId) => base.ContainsItem(itemId);

        public override AndroidX.Fragment.App.Fragment CreateFragment(int p0)
        {
            return mass[p0];
        }
    }
}
