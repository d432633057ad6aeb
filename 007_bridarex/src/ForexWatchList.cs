/*
 * Shows four regional trading sessions, each with per-city clocks, opening and closing countdowns,
 * and a summary line per region. initView loads the session JSON on a background task, either
 * downloaded or taken from preferences, and fills birges. For each region it finds the earliest
 * opening and latest closing in UTC minutes. Back on the UI thread, regions failing CheckBirga are
 * moved to the end and rows are inflated and tagged with their indexes. A one-second timer then
 * calls AnimateClock, which uses those tags to find each row and rewrite its texts. CloseActivity
 * clears HomeWindow.block_open_view_activity so another view activity can open.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Newtonsoft.Json.Linq;
using Android.Widget;
using System.Net.Http;
using RestSharp;
using System.Threading.Tasks;
using bridarex;
using AndroidX.AppCompat.Widget;
using Android.Media;
using System.Threading;
using AndroidX.AppCompat.App;
using System.Globalization;
using static Android.Views.View;
using static Android.Content.Res.Resources;
using AndroidX.Core.Content;
using AndroidX.Preference;
using Android.Animation;

namespace bridarex
{
    [Activity(
        Theme = "@style/style_view_activity_standart",
        LaunchMode = LaunchMode.Standard,
        ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        WindowSoftInputMode = SoftInput.AdjustPan)]
    public class ForexWatchList : SwipeDismissBaseActivity, ValueAnimator.IAnimatorUpdateListener
    {
        /// <summary>
        /// The theme is applied before base.OnCreate and SetContentView, so the inflated views and
        /// the colours resolved later in initView use it.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.view_forex_watch_list);
            // initView is async void, so OnCreate returns before the data arrives; the layout's PB
            // and scroll views are switched over only when loading finishes.
            configurateSkeleton();
            initView();
            ChangeSwipeControl(true, FindViewById(Resource.Id.ll_modal));
        }
        private void configurateSkeleton()
        {

        }
        /// <summary>
        /// Every exit goes through here, so the result is always Ok and the shared open-guard flag
        /// is always cleared before Finish.
        /// </summary>
        public override void CloseActivity()
        {
            Intent result_act = new Intent();
            SetResult(Result.Ok, result_act);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }
        public override void OnBackPressed()
        {
            CloseActivity();
        }

        /// <summary>
        /// Created only after rows exist, and disposed in OnDestroy or when a tick throws.
        /// </summary>
        Timer timer;
        /// <summary>
        /// Holds exactly four regions, indexed by loop order during loading and reordered by the
        /// sort afterwards.
        /// </summary>
        Birga[] birges = new Birga[4];
        /// <summary>
        /// The status bar background whose elevation the scroll handler animates.
        /// </summary>
        View? tablayout;
        /// <summary>
        /// Summary text colour used while a city in the region is open.
        /// </summary>
        Android.Graphics.Color color;
        /// <summary>
        /// Summary text colour used while every city in the region is closed.
        /// </summary>
        Android.Graphics.Color greycolor;
        /// <summary>
        /// Tracks whether the shadow is up, so each scroll event does not start another animation.
        /// </summary>
        bool isshadow;
        private async void initView()
        {
            GregorianCalendar calendar_sovetsk = new GregorianCalendar();
            PersianCalendar persian_calendar = new PersianCalendar();
            UmAlQuraCalendar umAl_calendar = new UmAlQuraCalendar();

            // One TypedValue is reused for both lookups because each ResolveAttribute call
            // overwrites it.
            var typedValue = new Android.Util.TypedValue();

            Theme.ResolveAttribute(Resource.Attribute.colorOnSecondary, typedValue, true);
            greycolor = new Android.Graphics.Color(typedValue.Data);
            Theme.ResolveAttribute(Resource.Attribute.colorTextMenu, typedValue, true);
            color = new Android.Graphics.Color(typedValue.Data);

            // Index-aligned with the localized cityes array and with strong_img: a JSON city
            // matching entry i gets cityes[i] as its name and strong_img[i] as its icon.
            string[] strong_citys =
            {
                "New York",
                "Chicago",
                "Frankfurt",
                "Hong Kong",
                "London",
                "Sydney",
                "Toronto",
                "São Paulo",
                "Zurich",
                "Moscow",
                "Riyadh",
                "Johannesburg",
                "Singapore",
                "Shanghai",
                "Mumbai",
                "Dubai",
                "Tokyo",
                "Wellington",
                "Beijing",
            };
            string[] cityes = Resources.GetStringArray(Resource.Array.getwatch_cityes);

            tablayout = FindViewById(Resource.Id.statusbar_background);
            // The elevation animation is not set up on Lollipop.
            if (Android.OS.Build.VERSION.SdkInt != BuildVersionCodes.Lollipop)
            {
                FindViewById<ScrollView>(Resource.Id.scroll)!.ScrollChange += delegate (object? s, ScrollChangeEventArgs e)
                {
                    // While elevation is 0, scrolling away from the top raises it from 0 to s30dp
                    // in 200 ms. Once elevation is non-zero, returning to the top lowers it from
                    // its current value back to 0.
                    if (tablayout!.Elevation == 0)
                    {
                        if (e.ScrollY != 0 && !isshadow)
                        {
                            isshadow = true;
                            ValueAnimator animator = ValueAnimator.OfFloat(0f, Resources!.GetDimension(Resource.Dimension.s30dp))!;
                            animator.AddUpdateListener(this);
                            animator.SetDuration(200);
                            animator.Start();
                            isshadow = true;
                        }
                    }
                    else if (e.ScrollY == 0 && isshadow)
                    {
                        isshadow = false;
                        ValueAnimator animator = ValueAnimator.OfFloat(tablayout.Elevation, 0)!;
                        animator.AddUpdateListener(this);
                        animator.SetDuration(200);
                        animator.Start();
                    }
                };
            }

            try
            {
                DateTime date = DateTime.Now;

                int[] strong_img =
                {
                    Resource.Drawable.icon_tarelka_new_york,
                    Resource.Drawable.icon_tarelka_new_york,
                    Resource.Drawable.icon_net,
                    Resource.Drawable.icon_global,
                    Resource.Drawable.ic_net,
                    Resource.Drawable.icon_flag_australia,
                    Resource.Drawable.icon_classic,
                    Resource.Drawable.icon_football,
                    Resource.Drawable.icon_net,
                    Resource.Drawable.icon_tarelka_ny,
                    Resource.Drawable.icon_flag_saudi_arabia,
                    Resource.Drawable.icon_flag_south_africa,
                    Resource.Drawable.icon_flag_singapore,
                    Resource.Drawable.icon_national,
                    Resource.Drawable.icon_chakra,
                    Resource.Drawable.icon_network,
                    Resource.Drawable.icon_classic_blue,
                    Resource.Drawable.icon_flag_new_zealand,
                    Resource.Drawable.icon_national
                };

                // h is not read anywhere below.
                int h = 0;
                var prefs = PreferenceManager.GetDefaultSharedPreferences(this);

                JObject? mass = null;
                // Parsing runs off the UI thread; Resources and prefs are read inside the task,
                // and views are touched only after the await.
                await Task.Run(() =>
                {
                    Thread.Sleep(10);

                    // Downloads only when the status is start. Otherwise, or if the download
                    // yields null, the cached "watch" preference is used, falling back to the
                    // default_watch string.
                    if (Manager_Configuration.status_watch == StatusLoading.start)
                        mass = DownLoadService.GetWatch(this);

                    if (mass == null)
                    {
                        string value = prefs!.GetString("watch", Resources!.GetString(Resource.String.default_watch))!;
                        // With no cached data the task returns early and all four birges entries
                        // stay null. CheckBirga then throws NullReferenceException, and the inner
                        // catch ends initView before any rows or the timer exist.
                        if (value == "")
                        {
                            Manager_Configuration.status_watch = StatusLoading.start;
                            return;
                        }
                        mass = JObject.Parse(value);
                    }

                    int b = 0;
                    // Each pass maps to one JSON key and a localized region name: 0 american, 1
                    // asian, 2 pacific, 3 european.
                    for (int a = 0; a < 4; a++)
                    {
                        JArray? jArray = null;
                        birges[b] = new();
                        if (a == 0)
                        {
                            jArray = (JArray?)mass["american"];
                            birges[b].name_birga = Resources!.GetString(Resource.String.am);
                        }
                        else if (a == 1)
                        {
                            jArray = (JArray?)mass["asian"];
                            birges[b].name_birga = Resources!.GetString(Resource.String.as_);
                        }
                        else if (a == 2)
                        {
                            jArray = (JArray?)mass["pacific"];
                            birges[b].name_birga = Resources!.GetString(Resource.String.pzh);
                        }
                        else if (a == 3)
                        {
                            jArray = (JArray?)mass["european"];
                            birges[b].name_birga = Resources!.GetString(Resource.String.ev);
                        }

                        // A key missing from the JSON leaves jArray null, and the null-forgiving
                        // Count access throws.
                        birges[b].watches = new Watch[jArray!.Count];

                        // Start-of-search values: soffset 50000 is larger than any real UTC minute
                        // value, so the first city always sets the opening. eoffset 0 lets any
                        // positive closing replace it.
                        int sh = 24, sm = 50; int eh = 0, em = 0;
                        int soffset = 50000, eoffset = 0;
                        // Minutes to add to the device's local time to get the local time of the
                        // city chosen as opener or closer.
                        int sh_own = 50000, eoffset_own = 0;

                        int f = 0;
                        foreach (JToken l in jArray)
                        {
                            // A missing city field becomes an empty name, which matches no entry
                            // in strong_citys.
                            string k2 = l["city"]?.ToString() ?? "";
                            int i2 = 0;
                            // When nothing matches, i2 ends at strong_citys.Length and k2 keeps
                            // the JSON text.
                            foreach (string s2 in strong_citys)
                            {
                                if (s2 == k2)
                                {
                                    k2 = cityes[i2];
                                    break;
                                }
                                i2++;
                            }

                            int p_flag = Resource.Drawable.icon_world_big;
                            // The region icon is taken from strong_img only when i2 differs from
                            // cityes.Length; otherwise the generic world icon stays.
                            if (i2 != cityes.Length)
                                p_flag = strong_img[i2];

                            // start and end must be "H:M" text; a missing field or non-numeric
                            // part throws during parsing.
                            var c = l["start"]!.ToString().Split(":"); //c[0] = h  c[1] = m
                            int h1 = int.Parse(c[0]), m1 = int.Parse(c[1]);
                            int offset = 0;

                            // Splits the utc text at any non-digit other than '-', e.g. "5.5"
                            // gives hours 5 and a second number 5. Hours count 60 minutes each
                            // and the second number (tenths of an hour) 6 each, with the sign of
                            // the hours, so "5.5" gives 300 + 30 = 330 minutes and "-3.5" gives
                            // -180 - 30 = -210.
                            if (System.Text.RegularExpressions.Regex.IsMatch(l["utc"]!.ToString(), @"(?!-)\D"))
                            {
                                var arrOfnum = System.Text.RegularExpressions.Regex.Split(l["utc"]!.ToString(), @"(?!-)\D");
                                offset = int.Parse(arrOfnum[0]) * 60 + int.Parse(arrOfnum[1]) * 6 * (arrOfnum[0].StartsWith('-') ? -1 : 1);
                            }
                            else
                            {
                                offset = int.Parse(l["utc"]!.ToString()) * 60;
                            }
                            // Converts the city's local opening time to UTC minutes of the day,
                            // e.g. start 09:30 at utc "1" gives 570 - 60 = 510. The smallest such
                            // value marks the region's earliest opening.
                            int ind = (m1 + h1 * 60) - offset;
                            if (ind < soffset)
                            {
                                sh = h1;
                                sm = m1;
                                soffset = ind;
                                // City offset minus the device's current UTC offset, e.g. a city
                                // at +60 minutes seen from a device at +180 gives -120.
                                sh_own = (int)(offset - TimeZoneInfo.Local.GetUtcOffset(date).TotalMinutes);
                            }

                            c = l["end"]!.ToString().Split(":"); //c[0] = h  c[1] = m
                            int h2 = int.Parse(c[0]), m2 = int.Parse(c[1]);

                            // Same UTC conversion for closing; the largest value marks the
                            // region's latest closing.
                            ind = (m2 + h2 * 60) - offset;
                            if (ind > eoffset)
                            {
                                em = m2;
                                eh = h2;
                                eoffset = ind;
                                eoffset_own = (int)(offset - TimeZoneInfo.Local.GetUtcOffset(date).TotalMinutes);
                            }

                            // The second argument is the same city-minus-device difference,
                            // computed separately for each city.
                            birges[b].watches[f] = new Watch(offset, (int)(offset - TimeZoneInfo.Local.GetUtcOffset(date).TotalMinutes), k2, m1, h1, m2, h2, p_flag);

                            f++;
                        }
                        // The stored hours and minutes are in the chosen city's own local time,
                        // paired with start_offset and end_offset to shift the device clock into
                        // it.
                        birges[b].start_h = sh;
                        birges[b].start_m = sm;
                        birges[b].end_h = eh;
                        birges[b].end_m = em;
                        birges[b].start_offset = sh_own;
                        birges[b].end_offset = eoffset_own;
                        b++;
                    }
                });

                try
                {
                    LinearLayout ll_birges = FindViewById<LinearLayout>(Resource.Id.ll_birges);

                    //Сортировка индекса биржи
                    int x = birges.Length;
                    // Moves regions that fail CheckBirga to the end: a failing one is swapped with
                    // the last unchecked slot, x shrinks, and a-- re-checks the swapped-in region.
                    // For example, [A open, B closed, C open, D open] becomes [A, D, C, B].
                    // Passing regions come first, but their original order is not kept.
                    for (int a = 0; a < x; a++)
                    {
                        if (!CheckBirga(birges[a]))
                        {
                            Birga temp = birges[x - 1];
                            birges[x - 1] = birges[a];
                            birges[a] = temp; a--; x--;
                        }
                    }

                    int ms = 0;
                    for (int a = 0; a < birges.Length; a++)
                    {
                        // The row's Tag is its index, which AnimateClock checks against the child
                        // index before updating.
                        View template_birga = LayoutInflater.From(this)!.Inflate(Resource.Layout.item_forex_watchlist_brga, null, false);
                        template_birga.Tag = a;
                        ll_birges.AddView(template_birga);
                        template_birga.FindViewById<TextView>(Resource.Id.birga_name)!.Text = birges[a].name_birga;
                        // Keeps this row's summary TextView on the region so AnimateClock can
                        // write to it directly.
                        birges[a].text = template_birga.FindViewById<TextView>(Resource.Id.time_text)!;

                        LinearLayout ll_watches = template_birga.FindViewById<LinearLayout>(Resource.Id.ll_watches)!;

                        View template_watch = null!;
                        for (int x2 = 0; x2 < birges[a].watches.Length; x2++)
                        {
                            template_watch = LayoutInflater.From(this)!.Inflate(Resource.Layout.item_forex_watch, null, false);
                            // Measures once, using the closing label followed by "    00:00:00",
                            // and gives every countdown text that same pixel width.
                            if (ms == 0)
                            {
                                var maxvalues = this.Resources!.GetString(Resource.String.ugasaet) + "    00:00:00";

                                Android.Graphics.Rect textBounds = new Android.Graphics.Rect();
                                var textPaint = template_watch.FindViewById<TextView>(Resource.Id.bir_time_full)!.Paint;
                                textPaint.GetTextBounds(maxvalues, 0, maxvalues.Length, textBounds);
                                ms = textBounds.Width();
                            }
                            var val = template_watch.FindViewById<TextView>(Resource.Id.bir_time_full)!.LayoutParameters;
                            val!.Width = ms;
                            template_watch.FindViewById<TextView>(Resource.Id.bir_time_full)!.LayoutParameters = val;

                            // Tagged with its index within the region, matched later in
                            // AnimateClock.
                            template_watch.Tag = x2;

                            ll_watches.AddView(template_watch);
                            template_watch.FindViewById<TextView>(Resource.Id.bir_name)!.Text = birges[a].watches[x2].name;
                            template_watch.FindViewById<AppCompatImageView>(Resource.Id.city_flag)!.SetImageResource(birges[a].watches[x2].flag);
                        }
                    }
                }
                catch (NullReferenceException) { return; }

                //Анимация
                TimerCallback timerCallback = new(AnimateClock);
                // A due time of 0 and period of 1000 ms means the first tick comes at once, then
                // one per second on a thread-pool thread.
                timer = new(timerCallback, null, 0, 1000);

                // A short delay off the UI thread before the progress bar is swapped for the
                // content.
                await Task.Run(() => { Thread.Sleep(10); });

                FindViewById(Resource.Id.PB)!.Visibility = ViewStates.Gone;
                FindViewById(Resource.Id.scroll)!.Visibility = ViewStates.Visible;
            }
            catch (Java.Lang.IllegalStateException) { return; }
            catch (NullReferenceException) { return; }
            catch (Java.Lang.NullPointerException) { return; }
        }

        /// <summary>
        /// Drives the toolbar shadow: each frame of either animator writes its float value into the
        /// elevation.
        /// </summary>
        public void OnAnimationUpdate(ValueAnimator? animation)
        {
            tablayout!.Elevation = (float)animation!.AnimatedValue!;
        }

        /// <summary>
        /// Проверка биржи, если обе границы по ощему прибавленному смещению выходят за текущее время
        /// или за первое время работы биржи, то биржа валидна
        /// </summary>
        /// <param name="brg"></param>
        /// <returns></returns>
        bool CheckBirga(Birga brg)
        {
            // Shifts the device clock into the closing city's time with end_offset and into the
            // opening city's time with start_offset, then compares hours. For example, end_h 17
            // with a shifted hour of 15 passes the first test, and start_h 8 with a shifted hour
            // of 10 passes the second, giving true.
            DateTime end = DateTime.Now.AddMinutes(brg.end_offset);
            DateTime start = DateTime.Now.AddMinutes(brg.start_offset);

            // When the hours are equal, the device's current minute is compared with the boundary
            // minute.
            if (end.Hour < brg.end_h || (end.Hour == brg.end_h && DateTime.Now.Minute <= brg.end_m))
            {
                if (start.Hour > brg.start_h || (start.Hour == brg.start_h && DateTime.Now.Minute >= brg.start_m))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Called on the timer thread each second and does all its work on the UI thread. Any
        /// NullReferenceException, IllegalStateException or NullPointerException, such as after the
        /// views are gone, disposes the timer and stops further ticks.
        /// </summary>
        public void AnimateClock(object obj)
        {
            RunOnUiThread(() =>
            {
                try
                {
                    int i = -1;
                    foreach (Birga birga in birges)
                    {
                        i++;
                        LinearLayout ll_birges = FindViewById<LinearLayout>(Resource.Id.ll_birges)!;
                        View item = ll_birges.GetChildAt(i)!;
                        // Goes on only if the child at index i carries tag i, so rows and birges
                        // stay paired after the sort.
                        if ((int)item.Tag! == i)
                        {
                            // Sentinels: the end value stays MinValue when no city is open, and
                            // the start value holds the nearest opening.
                            TimeSpan bestmin_end = TimeSpan.MinValue;
                            TimeSpan bestmin_start = TimeSpan.MaxValue;

                            int j = -1;
                            // Each watch row is again matched by tag j to birga.watches[j].
                            LinearLayout ll_watches = (item as RelativeLayout)!.FindViewById<LinearLayout>(Resource.Id.ll_watches)!;
                            foreach (Watch watch in birga.watches!)
                            {
                                j++;
                                item = ll_watches!.GetChildAt(j)!;
                                if ((int)item.Tag! == j)
                                {
                                    // The city's current local time, built by adding the watch's
                                    // offset in minutes to the device clock.
                                    DateTime timestampnow = DateTime.Now.AddMinutes(watch.offset);

                                    DateTime start = new(timestampnow.Year, timestampnow.Month, timestampnow.Day, watch.startHour, watch.startMinut, 0);
                                    DateTime end = new(timestampnow.Year, timestampnow.Month, timestampnow.Day, watch.endHour, watch.endMinut, 0);

                                    // Once today's closing has passed, both bounds move to
                                    // tomorrow, so the countdown targets the next session.
                                    if (timestampnow > end)
                                    {
                                        end = end.AddDays(1);
                                        start = start.AddDays(1);
                                    }

                                    // Moves an opening that falls on a weekend to Monday: Saturday
                                    // gets +1 then +1 more, Sunday gets +1. The closing time is
                                    // left as it is.
                                    if (start.DayOfWeek == DayOfWeek.Saturday || start.DayOfWeek == DayOfWeek.Sunday)
                                    {
                                        start = start.AddDays(1);
                                        if (start.DayOfWeek == DayOfWeek.Saturday)
                                            start = start.AddDays(2);
                                        if (start.DayOfWeek == DayOfWeek.Sunday)
                                            start = start.AddDays(1);
                                    }

                                    String result = "";
                                    TimeSpan time;
                                    // A future opening shows time until open and feeds the
                                    // region's nearest opening. Otherwise the city counts as open,
                                    // and time until close feeds the region's latest closing.
                                    if (start > timestampnow)
                                    {
                                        time = start - timestampnow;
                                        result = this.Resources!.GetString(Resource.String.vihod);
                                        if (time < bestmin_start)
                                            bestmin_start = time;
                                    }
                                    else
                                    {
                                        time = end - timestampnow;
                                        result = this.Resources!.GetString(Resource.String.ugasaet);
                                        if (time > bestmin_end)
                                            bestmin_end = time;
                                    }

                                    //Вывод времени для наборов часов
                                    if (time.Days > 0)
                                    {
                                        // Counts over a day show total hours, e.g. 1 day 3 h 5 m 9
                                        // s becomes "27:05:09".
                                        item.FindViewById<TextView>(Resource.Id.bir_time_full)!.Text = result + " " + (time.Days * 24 + time.Hours) + ":" + time.ToString(@"mm\:ss", CultureInfo.InvariantCulture);
                                    }
                                    else
                                    {
                                        item.FindViewById<TextView>(Resource.Id.bir_time_full)!.Text = result + " " + time.ToString(@"h\:mm\:ss", CultureInfo.InvariantCulture);
                                    }

                                    //Вывод времени для глоб
                                    item.FindViewById<TextView>(Resource.Id.bir_time)!.Text = DateTime.Now.AddMinutes(watch.offset).ToString(@"h\:mm", CultureInfo.InvariantCulture);

                                    // Minutes of the day for opening, closing and the city's
                                    // current time, passed to the row's WatchIndicator.
                                    int start_indexer = watch.startHour * 60 + watch.startMinut;
                                    int end_indexer = watch.endHour * 60 + watch.endMinut;
                                    int now_indexer = DateTime.Now.AddMinutes(watch.offset).Hour * 60 + DateTime.Now.AddMinutes(watch.offset).Minute;
                                    // The last flag is true when the countdown exceeds a day, or
                                    // when the opening is still ahead while the current minute
                                    // lies inside the daily range, as happens after the weekend
                                    // shift.
                                    item.FindViewById<WatchIndicator>(Resource.Id.w_indicator)!.setStartTime(start_indexer, end_indexer, now_indexer, (time.Days > 0 || (start > timestampnow && now_indexer < end_indexer && now_indexer > start_indexer)));
                                }
                            }

                            //Вывод часа для бирж
                            if (bestmin_end == TimeSpan.MinValue)
                            {
                                // With no city open, shows the nearest opening in grey; e.g. 1 day
                                // 2 h 7 m becomes "26:07". Otherwise shows the latest closing in
                                // the open colour.
                                if (bestmin_start.Days > 0)
                                {
                                    birga.text!.Text = this.Resources!.GetString(Resource.String.vihod) + " " + (bestmin_start.Days * 24 + bestmin_start.Hours) + ":" + bestmin_start.ToString(@"mm", CultureInfo.InvariantCulture);
                                }
                                else
                                {
                                    birga.text!.Text = this.Resources!.GetString(Resource.String.vihod) + " " + bestmin_start.ToString(@"h\:mm", CultureInfo.InvariantCulture);
                                }
                                birga.text.SetTextColor(greycolor);
                            }
                            else
                            {
                                birga.text!.SetTextColor(color);
                                birga.text!.Text = this.Resources!.GetString(Resource.String.ugasaet) + " " + bestmin_end.ToString(@"h\:mm", CultureInfo.InvariantCulture);
                            }
                        }
                    }
                }
                catch (NullReferenceException) { timer.Dispose(); }
                catch (Java.Lang.IllegalStateException) { timer.Dispose(); }
                catch (Java.Lang.NullPointerException) { timer.Dispose(); }
            });
        }

        /// <summary>
        /// Uses ?. because initView can return before the timer is created.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            timer?.Dispose();
            System.GC.Collect();
        }
    }

    /// <summary>
    /// One trading region: its name, cities, summary TextView, and the earliest opening and latest
    /// closing used by CheckBirga.
    /// </summary>
    class Birga
    {
        /// <summary>
        /// Minutes to add to device time to reach the opening city's and the closing city's local
        /// time.
        /// </summary>
        public int start_offset, end_offset;
        /// <summary>
        /// Earliest opening and latest closing, each in its own city's local time.
        /// </summary>
        public int start_h, start_m, end_h, end_m;
        public string? name_birga;
        /// <summary>
        /// Assigned when rows are built, so it is null until then.
        /// </summary>
        public TextView? text;
        public Watch[]? watches;
    }

}
