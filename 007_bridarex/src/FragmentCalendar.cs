/*
 * Shows one economic-calendar period in a RecyclerView with sticky section headers, choosing the
 * period from its period string. Loaded lists are kept in static arrays, one per period, so every
 * FragmentCalendar instance for a period shares them. When a view is created, the
 * Manager_Configuration status for the period decides the source. Status start means a fresh
 * download through DownLoadService. Otherwise a missing list is read from shared preferences
 * stored under the period name, after waiting until the shared status stops reporting loading.
 * ApplyFilter reloads the adapter in place after the filter changes. A swipe-to-refresh gesture
 * reloads in the background.
 */
using Android.OS;
using Android.Text;
using Android.Views;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using AndroidX.Core.Content;
using Java.Lang;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using bridarex.StickyHead;
using System.Threading.Tasks;
using Newtonsoft.Json.Schema;
using static Android.Content.Context;
using System;
using Android.Content;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.AppCompat.Widget;

namespace bridarex
{
    class FragmentCalendar : Fragment
    {
        private AdapterCalendar adapter;
        /// <summary>
        /// One of "yesterday", "soon", "today", "tomorrow", "current_week" or "next_week"; set by
        /// AdapterCalendarMain and used as the switch key and as the preferences key.
        /// </summary>
        public string period;
        /// <summary>
        /// Static caches per period, shared by all instances, so a recreated fragment can reuse a
        /// list without reloading it.
        /// </summary>
        public static MyCalendar[] today;
        public static MyCalendar[] yesterday;
        public static MyCalendar[] tomorrow;
        public static MyCalendar[] currentWeek;
        public static MyCalendar[] nextWeek;
        public static MyCalendar[] soon;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.layout_fragment_calendar, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            initView();
        }

        /// <summary>
        /// Decides whether this period's page is the one the pager currently shows, using the same
        /// index order as AdapterCalendarMain (yesterday 0, soon 1, today 2, tomorrow 3,
        /// current_week 4, next_week 5); the skeleton placeholder is then made visible.
        /// </summary>
        private void configurateSkeleton()
        {
            bool is_skeleton = false;
            switch (period)
            {
                case "yesterday":
                    if (Activity.FindViewById<ViewPager2>(Resource.Id.viewpager).CurrentItem == 0)
                    {
                        is_skeleton = true;
                    }
                    break;
                case "soon":
                    if (Activity.FindViewById<ViewPager2>(Resource.Id.viewpager).CurrentItem == 1)
                    {
                        is_skeleton = true;
                    }
                    break;
                case "today":
                    if (Activity.FindViewById<ViewPager2>(Resource.Id.viewpager).CurrentItem == 2)
                    {
                        is_skeleton = true;
                    }
                    break;
                case "tomorrow":
                    if (Activity.FindViewById<ViewPager2>(Resource.Id.viewpager).CurrentItem == 3)
                    {
                        is_skeleton = true;
                    }
                    break;
                case "current_week":
                    if (Activity.FindViewById<ViewPager2>(Resource.Id.viewpager).CurrentItem == 4)
                    {
                        is_skeleton = true;
                    }
                    break;
                case "next_week":
                    if (Activity.FindViewById<ViewPager2>(Resource.Id.viewpager).CurrentItem == 5)
                    {
                        is_skeleton = true;
                    }
                    break;
            }
            View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Reloads this page after a filter change: the skeleton replaces the list, the adapter
        /// refreshes its content off the UI thread, then the header decoration is rebuilt for the
        /// new content and the list is scrolled back to the top.
        /// </summary>
        public async void ApplyFilter()
        {
            try
            {
                View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Visible;
                configurateSkeleton();
                View.FindViewById<RecyclerView>(Resource.Id.rec).Visibility = ViewStates.Gone;
                await Task.Run(() =>
                {
                    adapter.UpdateContent();
                });
                // Index 1 is the sticky-header decoration that initView added after the divider at
                // index 0; removing it before adding a new one keeps a single header decoration in
                // place.
                View.FindViewById<RecyclerView>(Resource.Id.rec).RemoveItemDecorationAt(1);
                SlipyStickyRecyclerHeadersDecoration decor = new SlipyStickyRecyclerHeadersDecoration(adapter);
                View.FindViewById<RecyclerView>(Resource.Id.rec).AddItemDecoration(decor);
                View.FindViewById<RecyclerView>(Resource.Id.rec).ScrollToPosition(0);
                if (View != null)
                {
                    View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;
                }

                View.FindViewById<RecyclerView>(Resource.Id.rec).Visibility = ViewStates.Visible;
            }
            catch (NullReferenceException e) { }
        }

        private async void initView()
        {
            try
            {

                // The list starts transparent and only becomes visible at the end, once its
                // adapter and decorations are attached.
                SwipeRefreshLayout sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
                RecyclerView rec = View.FindViewById<RecyclerView>(Resource.Id.rec);
                rec.Alpha = 0;
                DividerItemDecoration decoration = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
                decoration.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.divider);
                rec.AddItemDecoration(decoration);
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                Manager_Configuration.SetColorSwiperefresh(Activity, sw);
                MyCalendar[] list = null;
                StatusLoading status = StatusLoading.loading;
                // Picks the shared loading status and the cached static list for this period; an
                // unknown period leaves status as loading and list as null.
                switch (period)
                {
                    case "soon":
                        status = Manager_Configuration.status_calendar_soon;
                        list = soon;
                        break;
                    case "yesterday":
                        status = Manager_Configuration.status_calendar_yesterday;
                        list = yesterday;
                        break;
                    case "today":
                        status = Manager_Configuration.status_calendar_today;
                        list = today;
                        break;
                    case "tomorrow":
                        status = Manager_Configuration.status_calendar_tomorrow;
                        list = tomorrow;
                        break;
                    case "current_week":
                        status = Manager_Configuration.status_calendar_current_week;
                        list = currentWeek;
                        break;
                    case "next_week":
                        status = Manager_Configuration.status_calendar_next_week;
                        list = nextWeek;
                        break;
                }
                // Status start means the data must be fetched now, so the download runs on a
                // worker thread while the skeleton is shown.
                if (status == StatusLoading.start)
                {
                    configurateSkeleton();
                    await Task.Run(() =>
                    {
                        status = StatusLoading.loading;
                        list = DownLoadService.GetCalendarData(Activity, period);
                    });
                }
                else if (list == null)
                {
                    // Something else is loading this period: spin, yielding the thread, until the
                    // shared status changes, then read the saved result. A missing key defaults to
                    // "badgateaway". That value, "nointernet" and "selectorAnalitika" become a
                    // single row carrying the marker as its title. Any other value is parsed as a
                    // JSON array of MyCalendar.
                    await Task.Run(() =>
                    {
                        while (sharedStatus() == StatusLoading.loading) System.Threading.Thread.Yield();
                        var a = prefs.GetString(period, "badgateaway");
                        if(a == "badgateaway" || a == "nointernet" || a == "selectorAnalitika")
                        {
                            list = new MyCalendar[] {new MyCalendar() { title = a } };
                        }
                        else
                        {
                            list = (JArray.Parse(a)).ToObject<MyCalendar[]>();
                        }
                    });
                }
                // Stores the result back in the period's static cache so later instances skip the
                // load.
                switch (period)
                {
                    case "yesterday":
                        yesterday = list;
                        break;
                    case "soon":
                        soon = list;
                        break;
                    case "today":
                        today = list;
                        break;
                    case "tomorrow":
                        tomorrow = list;
                        break;
                    case "current_week":
                        currentWeek = list;
                        break;
                    case "next_week":
                        nextWeek = list;
                        break;
                }
                // Only the "soon" page updates the toolbar filter icon: ic_filter_active when
                // filter_calendar is false, ic_filter_no_active otherwise; a menu with no item
                // raises IndexOutOfBoundsException, which is caught.
                if (period == "soon")
                {
                    try
                    {
                        if (!Manager_Configuration.filter_calendar)
                        {
                            Activity.FindViewById<Toolbar>(Resource.Id.toolbar).Menu.GetItem(0).SetIcon(Resource.Drawable.ic_filter_active);
                        }
                        else
                        {
                            Activity.FindViewById<Toolbar>(Resource.Id.toolbar).Menu.GetItem(0).SetIcon(Resource.Drawable.ic_filter_no_active);
                        }
                    }
                    catch (IndexOutOfBoundsException e) { }
                }
                // An empty or missing result is shown as the "selectorAnalitika" marker row, so
                // the adapter always gets at least one item and list[0] below is safe.
                if (list == null || list.Length == 0)
                {
                    list = new MyCalendar[] { new MyCalendar() { title = "selectorAnalitika" } };
                }

                // Only under the UserThemeDark style do marker rows get a white background.
                if (Manager_Configuration.user_Settings.tema == Resource.Style.UserThemeDark)
                {
                    if (list[0].title == "selectorAnalitika" || list[0].title == "nointernet" || list[0].title == "badgateaway")
                    {
                        View.Background = new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.White);
                    }
                }

                // The adapter is kept in a field because ApplyFilter and the refresh handler reuse
                // it.
                adapter = new AdapterCalendar(Activity, list, period);
                rec.SetAdapter(adapter);
                SlipyStickyRecyclerHeadersDecoration decor = new SlipyStickyRecyclerHeadersDecoration(adapter);
                rec.AddItemDecoration(decor);
                rec.Alpha = 1;
                // Pull-to-refresh reloads content on a worker thread, then stops the spinner on
                // the UI thread. If the fragment is detached, Activity is null and the
                // NullReferenceException is swallowed.
                sw.Refresh += (s, e) =>
                {
                    _ = Task.Run(() =>
                      {
                          adapter.UpdateContent(View.Parent);
                          try
                          {
                              Activity.RunOnUiThread(() =>
                              {
                                  if (sw != null)
                                  {
                                      sw.Refreshing = false;
                                  }
                              });
                          }
                          catch (NullReferenceException) { }
                      });
                };
                if (View != null)
                {
                    View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;
                }
            }
            catch (Java.Lang.NullPointerException e) { }
            catch (NullReferenceException e) { }

        }

        /// <summary>
        /// Reads the live shared status for this period on every call, so the wait loop in initView
        /// sees changes made elsewhere; an unknown period returns start, which ends that loop at
        /// once.
        /// </summary>
        private StatusLoading sharedStatus()
        {
            switch (period)
            {
                case "soon": return Manager_Configuration.status_calendar_soon;
                case "yesterday": return Manager_Configuration.status_calendar_yesterday;
                case "today": return Manager_Configuration.status_calendar_today;
                case "tomorrow": return Manager_Configuration.status_calendar_tomorrow;
                case "current_week": return Manager_Configuration.status_calendar_current_week;
                case "next_week": return Manager_Configuration.status_calendar_next_week;
                default: return StatusLoading.start;
            }
        }
    }
}
