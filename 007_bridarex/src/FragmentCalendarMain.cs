/*
 * Hosts the economic-calendar screen: a ViewPager2 of six FragmentCalendar pages from
 * AdapterCalendarMain with labelled tabs, and a toolbar whose filter item opens
 * FilterForEconomicCalendar. The open page is restored from
 * Manager_Configuration.last_calendar_position, which OnStop saves. When the filter screen returns
 * with is_change set, every period status is reset to start and each page with a view reapplies
 * its filter, beginning with the visible one. An "id" argument makes the fragment fetch one
 * calendar entry in the background and show it in a modal view whose actual value is coloured
 * against the previous one.
 */
using AndroidX.Fragment.App;
using Google.Android.Material.Tabs;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using Java.Util;
using System.Threading.Tasks;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Android.Content;
using AndroidX.CoordinatorLayout.Widget;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace bridarex
{
    class FragmentCalendarMain : Fragment, TabLayoutMediator.ITabConfigurationStrategy, iforceToFirstPage
    {
        /// <summary>
        /// Index of the page selected when the view was created; starts at 1, the "soon" page.
        /// </summary>
        private int lastSelectedIndex = 1;
        private int lastScrolledIndex = -1;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.layout_fragment_main_calendar, container, false);
        }

        /// <summary>
        /// Jumps without animation to page 1 ("soon") and scrolls its list to the top. The page is
        /// reached through the adapter's mass array, which holds the instance the pager shows. If
        /// that page has no view yet, the NullReferenceException is swallowed.
        /// </summary>
        public void forceToFirstPage()
        {
            try
            {
                View.FindViewById<ViewPager2>(Resource.Id.viewpager).SetCurrentItem(1, false);
                (View.FindViewById<ViewPager2>(Resource.Id.viewpager).Adapter as AdapterCalendarMain).mass[1].View.FindViewById<RecyclerView>(Resource.Id.rec).ScrollToPosition(0);
            }
            catch (NullReferenceException e) { }
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            try
            {
                ViewPager2 viewPager = View.FindViewById<ViewPager2>(Resource.Id.viewpager);
                TabLayout tabLayout = View.FindViewById<TabLayout>(Resource.Id.tabLayout);
                TabLayoutMediator tabLayoutMediator = new TabLayoutMediator(tabLayout, viewPager, this);
                // The adapter is built fresh on every view creation, so the six page fragments are
                // new objects each time.
                viewPager.Adapter = new AdapterCalendarMain(Activity.SupportFragmentManager, Lifecycle);
                // -1 means no position has been saved by OnStop yet, so the "soon" page is opened.
                if (Manager_Configuration.last_calendar_position == -1)
                {
                    viewPager.SetCurrentItem(1, false);
                    lastSelectedIndex = 1;
                }
                else
                {
                    lastSelectedIndex = Manager_Configuration.last_calendar_position;
                    viewPager.SetCurrentItem(Manager_Configuration.last_calendar_position, false);
                }
                tabLayoutMediator.Attach();
                // InflateMenu adds to whatever is already there, so the menu is cleared first to
                // avoid duplicate items when the view is created again.
                View.FindViewById<Toolbar>(Resource.Id.toolbar).Menu.Clear();
                View.FindViewById<Toolbar>(Resource.Id.toolbar).InflateMenu(Resource.Menu.menu_calendar);
                View.FindViewById<Toolbar>(Resource.Id.toolbar).SetTitle(Resource.String.fragment_title_calendar);
                // Same icon rule as FragmentCalendar: filter_calendar false shows
                // ic_filter_active, true shows ic_filter_no_active.
                if (!Manager_Configuration.filter_calendar)
                {
                    View.FindViewById<Toolbar>(Resource.Id.toolbar).Menu.GetItem(0).SetIcon(Resource.Drawable.ic_filter_active);
                }
                else
                {
                    View.FindViewById<Toolbar>(Resource.Id.toolbar).Menu.GetItem(0).SetIcon(Resource.Drawable.ic_filter_no_active);
                }

                View.FindViewById<Toolbar>(Resource.Id.toolbar).MenuItemClick += (s, e) =>
                {
                    // The shared block flag stops a second filter screen from opening on a quick
                    // repeat tap; it stays set until the opened screen clears it.
                    if (HomeWindow.block_open_view_activity == false)
                    {
                        HomeWindow.block_open_view_activity = true;
                        Intent intent = new Intent(Activity, typeof(FilterForEconomicCalendar));
                        // Request code 10; the answer arrives in OnActivityResult, which checks
                        // the "is_change" extra.
                        StartActivityForResult(intent, 10);
                        Activity.OverridePendingTransition(Resource.Animation.enter, 0);
                    }
                };



                // A non-empty "id" argument opens that entry's detail view; null Arguments lead to
                // a NullReferenceException, which the surrounding catch absorbs.
                if (Arguments.GetString("id", "") != "")
                {
                    getCalendarById(Arguments.GetString("id", ""));
                }
            }
            catch (NullReferenceException e) { }
        }


        /// <summary>
        /// Fetches one calendar entry off the UI thread, then shows it. The third dot-separated
        /// part of id is the key sent, e.g. "a.b.42" sends "42".
        /// </summary>
        private async void getCalendarById(string id)
        {
            // The "badgateaway" title is the fallback that showModalCalendar treats as failure
            // when the fetch does not replace it.
            MyCalendar calendar = new MyCalendar() { title = "badgateaway" };
            await Task.Run(() =>
              {
                  Signal value = new Signal();
                  MyPattern pattern = new MyPattern();
                  DownLoadService.getItemById(ref calendar, ref pattern, ref value, "get-economic-calendar-by-id", id.Split(".", StringSplitOptions.None)[2], Activity);
              });
            showModalCalendar(calendar);
        }

        private void showModalCalendar(MyCalendar calendar)
        {
            try
            {
                // A failed fetch leaves the "badgateaway" placeholder, and then nothing is shown.
                if (calendar.title == "badgateaway")
                {
                    return;
                }

                // Colours come from the current theme's attributes so the modal matches light and
                // dark themes; one TypedValue is reused for all three reads.
                var activity = Activity;
                TypedValue typedValue = new TypedValue();
                activity.Theme.ResolveAttribute(Resource.Attribute.calendar_text_color_important, typedValue, true);
                Android.Graphics.Color colorHighImportance = new Android.Graphics.Color(typedValue.Data);
                activity.Theme.ResolveAttribute(Resource.Attribute.colorMinus, typedValue, true);
                Android.Graphics.Color colorMinus = new Android.Graphics.Color(typedValue.Data);
                activity.Theme.ResolveAttribute(Resource.Attribute.colorPlus, typedValue, true);
                Android.Graphics.Color colorPlus = new Android.Graphics.Color(typedValue.Data);

                View inflatedView = LayoutInflater.From(activity).Inflate(Resource.Layout.view_modal_calendar, null, false);
                inflatedView.FindViewById<ImportantView>(Resource.Id.important).setImportance(calendar.id_image);
                // Extracts the numbers from the actual and previous texts so the i-th actual value
                // can be compared with the i-th previous value.
                MatchCollection actual = Regex.Matches(calendar.actual, "-?\\d+\\.?,?\\d");
                MatchCollection previous = Regex.Matches(calendar.previous, "-?\\d+\\.?,?\\d");
                inflatedView.FindViewById<TextView>(Resource.Id.previous).Text = calendar.previous;
                inflatedView.FindViewById<TextView>(Resource.Id.forecast).Text = calendar.forecast;
                var len = calendar.actual.Length;
                // The whole actual text is first coloured with the importance colour. Per-line
                // rising or falling colours are then layered over that base span.
                SpannableString spannable = new SpannableString(calendar.actual);
                spannable.SetSpan(new ForegroundColorSpan(colorHighImportance), 0, len, 0);
                // Per-line colouring is skipped when actual is a single character.
                if (len != 1)
                {
                    // Pairs the i-th number with the i-th line, only while previous has a matching
                    // number and actual has a matching line. Example with actual "1.5\n2.0" and
                    // previous "1.0\n3.0": 1.5 > 1.0 colours [0,3) with colorPlus. indexIn then
                    // becomes 3. Next, 2.0 < 3.0 colours [3, 3+3+1) = [3,7) with colorMinus, which
                    // covers "\n2.0". Equal values keep the base colour.
                    string[] split = calendar.actual.Split("\n", StringSplitOptions.None);
                    int indexIn = 0;
                    for (int i = 0; i < actual.Count; i++)
                    {
                        if (i < previous.Count && i < split.Length)
                        {
                            // Numbers are parsed with "." as the decimal separator, whatever the
                            // device locale.
                            IFormatProvider culture = new NumberFormatInfo { NumberDecimalSeparator = "." };
                            double count1 = double.Parse(actual[i].Value, culture);
                            double count2 = double.Parse(previous[i].Value, culture);

                            if (count1 > count2)
                            {
                                spannable.SetSpan(new ForegroundColorSpan(colorPlus), indexIn, indexIn + split[i].Length + i, 0);
                            }
                            else if (count1 < count2)
                            {
                                spannable.SetSpan(new ForegroundColorSpan(colorMinus), indexIn, indexIn + split[i].Length + i, 0);
                            }

                            indexIn = split[i].Length;
                        }
                    }
                }
                inflatedView.FindViewById<TextView>(Resource.Id.actual).TextFormatted = spannable;
                inflatedView.FindViewById<TextView>(Resource.Id.period).Text = calendar.body;

                inflatedView.FindViewById<TextView>(Resource.Id.date).Text = calendar.date + ", " + calendar.country.title;
                inflatedView.FindViewById<TextView>(Resource.Id.title).Text = calendar.title + calendar.period;
                AppCompatImageView flag = inflatedView.FindViewById<AppCompatImageView>(Resource.Id.flag);
                flag.SetImageDrawable(null);
                // The flag is cleared first, and any failure while loading the image leaves it
                // empty instead of aborting the modal.
                try
                {
                    Miratro.ImageLoaderLib.ImageRequest.Create(flag).SetTargetUrl(calendar.country.flag).SetMaxCacheDurationMs(100000).SetShowStubOnExecute(false).SetFadeTransition(150).Execute();
                }
                catch (Exception e) { }
                (activity as SwipeDismissBaseActivity).createModalView((inflatedView as CoordinatorLayout), (s) =>
                {
                });
            }
            catch (NullReferenceException e) { }
            catch (Java.Lang.NullPointerException e) { }

        }

        /// <summary>
        /// Handles the filter screen's result. The toolbar icon is refreshed, and when the filter
        /// changed all six pages are set to reload.
        /// </summary>
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            try
            {
                // No result intent means there is nothing to read, and the icon is left unchanged.
                if (data == null)
                {
                    return;
                }
                else if (!Manager_Configuration.filter_calendar)
                {
                    View.FindViewById<Toolbar>(Resource.Id.toolbar).Menu.GetItem(0).SetIcon(Resource.Drawable.ic_filter_active);
                }
                else
                {
                    View.FindViewById<Toolbar>(Resource.Id.toolbar).Menu.GetItem(0).SetIcon(Resource.Drawable.ic_filter_no_active);
                }

                if (data.GetBooleanExtra("is_change", false))
                {
                    // Resetting every period to start makes any FragmentCalendar that builds its
                    // view later download fresh data instead of using the cached lists.
                    Manager_Configuration.status_calendar_soon = StatusLoading.start;
                    Manager_Configuration.status_calendar_yesterday = StatusLoading.start;
                    Manager_Configuration.status_calendar_today = StatusLoading.start;
                    Manager_Configuration.status_calendar_tomorrow = StatusLoading.start;
                    Manager_Configuration.status_calendar_current_week = StatusLoading.start;
                    Manager_Configuration.status_calendar_next_week = StatusLoading.start;
                    // The visible page reapplies its filter first. The loop then updates every
                    // other page that already has a view. Pages without a view rely on the reset
                    // statuses when their views are created.
                    var adapter = (AdapterCalendarMain)View.FindViewById<ViewPager2>(Resource.Id.viewpager).Adapter;
                    int position = View.FindViewById<ViewPager2>(Resource.Id.viewpager).CurrentItem;
                    ((FragmentCalendar)adapter.CreateFragment(position)).ApplyFilter();
                    var len = adapter.mass.Length;
                    for (int i = 0; i < len; i++)
                    {
                        FragmentCalendar fragmentCalendar = adapter.mass[i];
                        if (fragmentCalendar.View != null && i != position)
                        {
                            fragmentCalendar.ApplyFilter();
                        }
                    }
                }
                base.OnActivityResult(requestCode, resultCode, data);
            }
            catch (NullReferenceException e) { }

        }


        public override void OnStop()
        {
            base.OnStop();
            // Saves the open page so OnViewCreated can restore it the next time this fragment's
            // view is built.
            Manager_Configuration.last_calendar_position = View.FindViewById<ViewPager2>(Resource.Id.viewpager).CurrentItem;
        }

        /// <summary>
        /// Tab labels come from the list_calendar_periods array, indexed in the same order as the
        /// adapter's pages, so it needs six entries.
        /// </summary>
        public void OnConfigureTab(TabLayout.Tab p0, int p1)
        {
            p0.SetText(Android.Runtime.CharSequence.ArrayFromStringArray(Resources.GetStringArray(Resource.Array.list_calendar_periods))[p1]);
        }
    }
}
