/*
 * Shows economic-calendar events in a RecyclerView with sticky day headers, a detail sheet for
 * each row and an optional promo row. The list arrives as a MyCalendar array. A one-element array
 * whose title is a sentinel string switches the list to a single error or empty row with a retry
 * button. Retry runs UpdateContent on a background task: it may reset global loading statuses and
 * refresh neighbouring ViewPager2 pages, then refetches from DownLoadService, stores the result in
 * a FragmentCalendar static field and notifies the list on the UI thread. GetItemViewType picks
 * each row's type, OnCreateViewHolder builds the matching holder, and both rows and the detail
 * sheet colour the actual value against the previous one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Text.RegularExpressions;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;

using Miratro.ImageLoaderLib;

namespace bridarex
{
    /// <summary>
    /// Serves the rows and the sticky headers from the same list array, so header lookups index the
    /// same positions as rows and fall back quietly when a position is past its end.
    /// </summary>
    class AdapterCalendar : RecyclerView.Adapter, IClickListener, StickyHead.IStickyRecyclerHeadersAdapter
    {
        /// <summary>
        /// Replaced as a whole by UpdateContent; ItemCount and every bind read it directly, so it
        /// must not be null once the adapter is attached.
        /// </summary>
        public MyCalendar[] list;
        Context context;
        /// <summary>
        /// Base text colour for the actual value, resolved from the theme's white attribute in the
        /// constructor.
        /// </summary>
        Color color2;
        /// <summary>
        /// Resolved from the theme's primary_orange attribute and used when the actual value is
        /// lower than the previous one.
        /// </summary>
        Color red;
        Color green;
        string period;
        /// <summary>
        /// Maps two-letter keys to bundled flag drawables.
        /// </summary>
        Dictionary<string, int> dict = new Dictionary<string, int>()
        {
            {"au", Resource.Drawable.flag_australia},
            {"be", Resource.Drawable.flag_belgium},
            {"uk", Resource.Drawable.flag_great_britain},
            {"ge", Resource.Drawable.flag_germany},
            {"gr", Resource.Drawable.flag_greece},
            {"eu", Resource.Drawable.flag_europe},
            {"es", Resource.Drawable.flag_spain},
            {"it", Resource.Drawable.flag_italy},
            {"ca", Resource.Drawable.flag_canada},
            {"cn", Resource.Drawable.flag_china},
            {"mx", Resource.Drawable.flag_mexico},
            {"nz", Resource.Drawable.flag_new_zealand},
            {"ru", Resource.Drawable.flag_russia},
            {"us", Resource.Drawable.flag_usa},
            {"fr", Resource.Drawable.flag_france},
            {"ch",Resource.Drawable.flag_switzerland},
            {"se", Resource.Drawable.flag_sweden},
            {"ja", Resource.Drawable.flag_japan},
        };
        /// <summary>
        /// A leading space plus the localized "at" string, used as the separator that getHeaderId
        /// splits dates on.
        /// </summary>
        string at;
        /// <summary>
        /// Row position that gets the promo view type 5; -1 means no promo row.
        /// </summary>
        int promoSubPosition;
        public AdapterCalendar(Context _context, MyCalendar[] _list, string period)
        {
            // Starts as -1 so that no promo row is shown when the user has opted out.
            promoSubPosition= -1;
            this.period = period;
            context = _context;
            // The leading space makes the split in getHeaderId also remove the space before the
            // word, so "Monday at 10:00" yields "Monday".
            at = " " + context.Resources.GetString(Resource.String.at);
            TypedValue typedValue2 = new TypedValue();
            // The same TypedValue is reused for all three lookups; each ResolveAttribute call
            // overwrites Data before it is read.
            context.Theme.ResolveAttribute(Resource.Attribute.white, typedValue2, true);
            color2 = new Color(typedValue2.Data);
            context.Theme.ResolveAttribute(Resource.Attribute.primary_orange, typedValue2, true);
            red = new Color(typedValue2.Data);
            context.Theme.ResolveAttribute(Resource.Attribute.green, typedValue2, true);
            green = new Color(typedValue2.Data);
            list = _list;
            // Random.Next(6, 8) excludes the upper bound, so the promo lands at position 6 or 7;
            // after the user opts out the stored preference keeps it at -1 for later adapters.
            if (!PreferenceManager.GetDefaultSharedPreferences(context).GetBoolean("dontshow_calendar", false)) { promoSubPosition = new Random().Next(6, 8); }
        }

        /// <summary>
        /// Runs off the UI thread (the retry handler calls it inside Task.Run) and touches views
        /// only through RunOnUiThread; a null view skips the neighbour refresh.
        /// </summary>
        public void UpdateContent(IViewParent view = null)
        {
            if (view != null)
            {
                // The reset runs only when the current list is the single no-internet or
                // bad-gateway sentinel, so a normal refresh leaves the global statuses alone.
                if (list != null && list.Length == 1)
                {
                    if (list[0].title == "badgateaway" || list[0].title == "nointernet")
                    {
                        // Puts every section's loading status back to start, presumably so each is
                        // requested again after the connection returns.
                        Manager_Configuration.status_patterns = StatusLoading.start;
                        Manager_Configuration.status_newsforex = StatusLoading.start;
                        Manager_Configuration.status_newsphoto = StatusLoading.start;
                        Manager_Configuration.status_calendar_soon = StatusLoading.start;
                        Manager_Configuration.status_calendar_yesterday = StatusLoading.start;
                        Manager_Configuration.status_calendar_today = StatusLoading.start;
                        Manager_Configuration.status_calendar_tomorrow = StatusLoading.start;
                        Manager_Configuration.status_calendar_current_week = StatusLoading.start;
                        Manager_Configuration.status_calendar_next_week = StatusLoading.start;
                        Manager_Configuration.status_instmnts = StatusLoading.start;
                        Manager_Configuration.status_glossary = StatusLoading.start;
                        Manager_Configuration.status_pairs = StatusLoading.start;
                        Manager_Configuration.status_analitics = StatusLoading.start;
                        Manager_Configuration.status_forum = StatusLoading.start;
                        Manager_Configuration.status_fresh = StatusLoading.start;
                        Manager_Configuration.status_signal = StatusLoading.start;
                        Manager_Configuration.status_top = StatusLoading.start;
                        Manager_Configuration.status_economyrussia = StatusLoading.start;
                        Manager_Configuration.status_humor = StatusLoading.start;
                        Manager_Configuration.status_Video = StatusLoading.start;
                        Manager_Configuration.status_watch = StatusLoading.start;
                        Manager_Configuration.status_metals = StatusLoading.start;
                        Manager_Configuration.status_futers = StatusLoading.start;
                        Manager_Configuration.status_kripto = StatusLoading.start;
                        Manager_Configuration.status_akcii = StatusLoading.start;
                        Manager_Configuration.status_valut = StatusLoading.start;
                        Manager_Configuration.status_indexes = StatusLoading.start;
                        // The caller passes the view three levels above the RecyclerView, which
                        // this cast expects to be the calendar ViewPager2.
                        ViewPager2 viewPager2 = (ViewPager2)view;
                        // Refreshes only the neighbours of the current page: the next page when on
                        // the first, the previous page when on the last, and both otherwise; each
                        // call passes null so the neighbours do not recurse.
                        if (viewPager2.CurrentItem == 0)
                        {
                            AdapterCalendarMain calendarMain = (AdapterCalendarMain)viewPager2.Adapter;
                            // CreateFragment is used here to reach the neighbour page's existing
                            // view; its RecyclerView adapter is expected to be an AdapterCalendar.
                            RecyclerView recyclerView = ((RecyclerView)calendarMain.CreateFragment(viewPager2.CurrentItem + 1).View.FindViewById(Resource.Id.recyclerview));
                            AdapterCalendar adapter = (AdapterCalendar)recyclerView.GetAdapter();
                            adapter.UpdateContent(null);
                        }
                        else if (viewPager2.CurrentItem + 1 == viewPager2.Adapter.ItemCount)
                        {
                            AdapterCalendarMain calendarMain = (AdapterCalendarMain)viewPager2.Adapter;
                            RecyclerView recyclerView = ((RecyclerView)calendarMain.CreateFragment(viewPager2.CurrentItem - 1).View.FindViewById(Resource.Id.recyclerview));
                            AdapterCalendar adapter = (AdapterCalendar)recyclerView.GetAdapter();
                            adapter.UpdateContent(null);
                        }
                        else
                        {
                            AdapterCalendarMain calendarMain = (AdapterCalendarMain)viewPager2.Adapter;
                            RecyclerView recyclerView = ((RecyclerView)calendarMain.CreateFragment(viewPager2.CurrentItem + 1).View.FindViewById(Resource.Id.recyclerview));
                            AdapterCalendar adapter = (AdapterCalendar)recyclerView.GetAdapter();
                            adapter.UpdateContent(null);
                            RecyclerView recyclerView2 = ((RecyclerView)calendarMain.CreateFragment(viewPager2.CurrentItem - 1).View.FindViewById(Resource.Id.recyclerview));
                            AdapterCalendar adapter2 = (AdapterCalendar)recyclerView2.GetAdapter();
                            adapter2.UpdateContent(null);
                        }
                    }
                }
            }

            // Blocking fetch for this adapter's period; the result replaces the list, even when it
            // is another sentinel row.
            MyCalendar[] l = DownLoadService.GetCalendarData(context, period);
            list = l;
            // Publishes the new list to the FragmentCalendar static field that matches the period;
            // an unknown period is stored only in this adapter.
            switch (period)
            {
                case "yesterday":
                    FragmentCalendar.yesterday = list;
                    break;
                case "soon":
                    FragmentCalendar.soon = list;
                    break;
                case "today":
                    FragmentCalendar.today = list;
                    break;
                case "tomorrow":
                    FragmentCalendar.tomorrow = list;
                    break;
                case "current_week":
                    FragmentCalendar.currentWeek = list;
                    break;
                case "next_week":
                    FragmentCalendar.nextWeek = list;
                    break;
                default:
                    break;
            }
            ((Activity)context).RunOnUiThread(() =>
            {
                // The RecyclerView may only be notified on the UI thread, while this method
                // usually runs on a worker.
                NotifyDataSetChanged();
            });
        }

        /// <summary>
        /// Equals list.Length, so a sentinel array yields exactly one row.
        /// </summary>
        public override int ItemCount => list.Length;
        public void onClick(View view, int position)
        {
            // Guards against taps on positions that the list no longer has after a refresh
            // replaced it.
            if (position < list.Length)
            {
                showModalCalendar(list[position]);
            }
        }
        /// <summary>
        /// Fills a detail sheet with the same fields and actual-value colouring as a row, then
        /// hands it to the hosting activity; a NullReferenceException anywhere aborts the sheet
        /// quietly.
        /// </summary>
        void showModalCalendar(MyCalendar calendar)
        {
            try
            {
                // The bad-gateway sentinel has no event behind it, so no sheet is opened.
                if (calendar.title == "badgateaway") { return; }
                View convertView = LayoutInflater.From(context).Inflate(Resource.Layout.modal_calendar, null, false);

                convertView.FindViewById<TextView>(Resource.Id.txt_title).Text = (calendar.title + calendar.period);
                convertView.FindViewById<ImportantView>(Resource.Id.imp_v).setImportance(calendar.id_image);
                // The pattern picks up signed numbers with an optional dot or comma part, one
                // match per value, so the nth number in actual lines up with the nth in previous.
                MatchCollection matches = Regex.Matches(calendar.actual, "-?\\d+\\.?\\,?\\d*");
                MatchCollection matchesPrev = Regex.Matches(calendar.previous, "-?\\d+\\.?\\,?\\d*");
                convertView.FindViewById<TextView>(Resource.Id.txt_results).Text = (calendar.previous);
                convertView.FindViewById<TextView>(Resource.Id.txt_forecast).Text = (calendar.forecast);

                int lenght = calendar.actual.Length;
                SpannableString spannableString = new SpannableString(calendar.actual);
                // The whole text is white first; only values that differ from previous are
                // recoloured below, so equal values stay white.
                spannableString.SetSpan(new ForegroundColorSpan(color2), 0, lenght, 0);
                // A one-character actual value is left white.
                if (lenght != 1)
                {
                    var test = new NumberFormatInfo { NumberDecimalSeparator = "." };
                    // Multi-line actual values hold one value per line; the loop colours at most
                    // as many lines as there are numbers in both strings.
                    string[] strings = calendar.actual.Split("\n", StringSplitOptions.None);
                    int pos = 0;
                    for (int i = 0; i < matches.Count; i++)
                    {
                        if (i < matchesPrev.Count)
                        {
                            if (i < strings.Length)
                            {
                                // Parsing uses a dot as the decimal separator whatever the device
                                // culture. Example: actual "1.5%" against previous "1.2%" gives
                                // 1.5 > 1.2, so chars 0 to 0+4+0 = 4 turn green.
                                var result = double.Parse(matches[i].Value, test);
                                var result2 = double.Parse(matchesPrev[i].Value, test);
                                if (result > result2)
                                {
                                    spannableString.SetSpan(new ForegroundColorSpan(green), pos, pos + strings[i].Length + i, 0);
                                }
                                else if (result < result2)
                                {
                                    spannableString.SetSpan(new ForegroundColorSpan(red), pos, pos + strings[i].Length + i, 0);
                                }
                                // The start of the next span is set from the current line's
                                // length.
                                pos = strings[i].Length;
                            }
                        }
                    }
                }
                convertView.FindViewById<TextView>(Resource.Id.txt_actual).TextFormatted = (spannableString);

                convertView.FindViewById<TextView>(Resource.Id.txt_comment).Text = (calendar.body);
                convertView.FindViewById<TextView>(Resource.Id.txt_date).Text = (calendar.date + ", " + calendar.country.title);
                var img = convertView.FindViewById<AppCompatImageView>(Resource.Id.img_flag);
                // Cleared first so no stale flag shows while the new one loads.
                img.SetImageDrawable(null);
                try
                {
                    // Failures in flag loading are swallowed so the sheet still opens without a
                    // flag.
                    ImageRequest.Create(img)
                       .SetTargetUrl(calendar.country.flag)
                       .SetMaxCacheDurationMs(100000)
                       .SetShowStubOnExecute(false)
                       .SetFadeTransition(150)
                       .Execute();
                }
                catch (Exception)
                {

                }
                (context as SwipeDismissBaseActivity).createModalView(convertView as CoordinatorLayout, new Action<int>((s) =>
                {
                    // The callback receives an int from createModalView and sizes the bottom sheet
                    // to it minus the sheet's Y and the peek height. Example: 2000 - 400 - 200
                    // gives a height of 1400.
                    var peekHeight = context.Resources.GetDimension(Resource.Dimension.design_bottom_sheet_peek_height);
                    var param2 = convertView.FindViewById(Resource.Id.bottom_sheet).LayoutParameters;
                    param2.Height = (int)(s - convertView.FindViewById(Resource.Id.bottom_sheet).GetY() - peekHeight);
                    convertView.FindViewById(Resource.Id.bottom_sheet).LayoutParameters = param2;
                }));
            }
            catch (NullReferenceException)
            {

            }
        }

        /// <summary>
        /// The white attribute's string value resolved here is later fed to the Rive state machine
        /// of the error row.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            TypedValue typedValue = new TypedValue();
            context.Theme.ResolveAttribute(Resource.Attribute.white, typedValue, true);
            // The error or empty row (view type 3) picks its message and animation from the
            // sentinel title in list[0].
            if (holder.GetType() == typeof(myViewHolderSignal))
            {
                if (list[0].title == "nointernet")
                {
                    holder.ItemView.FindViewById<TextView>(Resource.Id.txt_source).SetText(Resource.String.not_internet);
                    // The animation plays from a raw resource, fitted inside the view, centred and
                    // looping automatically.
                    holder.ItemView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.rive).SetRiveResource(Resource.Raw.calendarnointernet,
                    null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center,
                    App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                    holder.ItemView.FindViewById(Resource.Id.view).Visibility = ViewStates.Visible;
                }
                else if (list[0].title == "badgateaway")
                {
                    holder.ItemView.FindViewById<TextView>(Resource.Id.txt_source).SetText(Resource.String.technical_works);
                    holder.ItemView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.rive).SetRiveResource(Resource.Raw.technicalworks,
                    null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center,
                    App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                    holder.ItemView.FindViewById(Resource.Id.view).Visibility = ViewStates.Visible;
                }
                else
                {
                    holder.ItemView.FindViewById<TextView>(Resource.Id.txt_source).SetText(Resource.String.no_news_found);
                    holder.ItemView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.rive).SetRiveResource(Resource.Raw.noresult,
                    null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center,
                    App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                    holder.ItemView.FindViewById(Resource.Id.view).Visibility = ViewStates.Visible;
                    holder.ItemView.FindViewById(Resource.Id.view).Visibility = ViewStates.Gone;
                }
                // Sets the animation's "state" input to the theme's white attribute value.
                holder.ItemView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.rive).FireState("state", typedValue.String.ToString());
            }
            else
            {
                // Normal rows mirror the detail sheet: the title with its period, the currency,
                // the importance marker, previous, forecast, the coloured actual value, the flag
                // and the short date.
                var signal = list[position];
                View view = holder.ItemView;
                view.FindViewById<TextView>(Resource.Id.txt_title).Text = (signal.title + signal.period);
                view.FindViewById<TextView>(Resource.Id.txt_currency).Text = (signal.country.currency);
                view.FindViewById<ImportantView>(Resource.Id.view_point).setImportance(signal.id_image);

                // Same colouring as in showModalCalendar; a change to one should be copied to the
                // other.
                MatchCollection matches = Regex.Matches(signal.actual, "-?\\d+\\.?\\,?\\d*");
                MatchCollection matchesPrev = Regex.Matches(signal.previous, "-?\\d+\\.?\\,?\\d*");
                view.FindViewById<TextView>(Resource.Id.txt_results).Text = (signal.previous);
                view.FindViewById<TextView>(Resource.Id.txt_forecast).Text = (signal.forecast);
                int lenght = signal.actual.Length;
                SpannableString spannableString = new SpannableString(signal.actual);
                spannableString.SetSpan(new ForegroundColorSpan(color2), 0, lenght, 0);
                if (lenght != 1)
                {
                    var test = new NumberFormatInfo { NumberDecimalSeparator = "." };
                    string[] strings = signal.actual.Split("\n", StringSplitOptions.None);
                    int pos = 0;
                    for (int i = 0; i < matches.Count; i++)
                    {
                        if (i < matchesPrev.Count)
                        {
                            if (i < strings.Length)
                            {
                                var result = double.Parse(matches[i].Value, test);
                                var result2 = double.Parse(matchesPrev[i].Value, test);
                                if (result > result2)
                                {
                                    spannableString.SetSpan(new ForegroundColorSpan(green), pos, pos + strings[i].Length + i, 0);
                                }
                                else if (result < result2)
                                {
                                    spannableString.SetSpan(new ForegroundColorSpan(red), pos, pos + strings[i].Length + i, 0);
                                }
                                pos = strings[i].Length;
                            }
                        }
                    }
                }
                view.FindViewById<TextView>(Resource.Id.txt_actual).TextFormatted = (spannableString);
                var img = holder.ItemView.FindViewById<AppCompatImageView>(Resource.Id.img_flag);
                // The flag is cleared before the load starts so a reused holder does not show the
                // previous row's flag.
                img.SetImageDrawable(null);
                try
                {
                    // Any exception from the image request is swallowed so the row still binds.
                    ImageRequest.Create(img)
                       .SetTargetUrl(signal.country.flag)
                       .SetMaxCacheDurationMs(100000)
                       .SetShowStubOnExecute(false)
                       .SetFadeTransition(150)
                       .Execute();
                }
                catch (Exception)
                {

                }
                view.FindViewById<TextView>(Resource.Id.txt_date).Text = (signal.date_short);
            }
        }

        /// <summary>
        /// View type 3 builds the error row with retry, type 5 a normal row plus the promo block,
        /// and any other type a plain row.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = null;
            if (viewType == 3)
            {
                var err = LayoutInflater.From(context).Inflate(Resource.Layout.itemerrorcarouselview, parent, false);
                // The retry tap hides the list, shows the loading layout two levels up, refetches
                // on a worker, then swaps the two back on the UI thread.
                err.FindViewById(Resource.Id.view).Click += (s, e) =>
                {
                    parent.Visibility = ViewStates.Gone;
                    (((View)parent.Parent).Parent as View).FindViewById(Resource.Id.loadingLayout).Visibility = ViewStates.Visible;
                    Task.Run(() =>
                    {
                        // Passes the view three levels above the RecyclerView so UpdateContent can
                        // refresh neighbouring ViewPager2 pages.
                        UpdateContent(parent.Parent.Parent.Parent);
                        ((Activity)context).RunOnUiThread(() =>
                        {
                            ((View)(((View)parent).Parent).Parent as View).FindViewById(Resource.Id.loadingLayout).Visibility = ViewStates.Gone;
                            parent.Visibility = ViewStates.Visible;
                        });
                    });
                };
                // Only this branch returns myViewHolderSignal, which OnBindViewHolder checks to
                // choose the error binding.
                return new myViewHolderSignal(err);
            }
            else if (viewType == 5)
            {
                view = LayoutInflater.From(context).Inflate(Resource.Layout.itemcarouselview, parent, false);
                // The promo block is inflated without a parent and later attached below the row's
                // card.
                var child = LayoutInflater.From(context).Inflate(Resource.Layout.remove_promo_with_callback, null, false);
                // Gives the close button an empty click handler.
                child.FindViewById(Resource.Id.close).Click += (s, e) => { };
                // Opens the subscription screen preset to the calendar filter, passing the hash
                // code of FilterSub.calendar as an extra.
                child.FindViewById(Resource.Id.frame).Click += (s, e) =>
                {
                    // Sets the shared HomeWindow flag before launching; while it stays set, later
                    // taps do nothing, and this handler never clears it.
                    if (!HomeWindow.block_open_view_activity)
                    {
                        HomeWindow.block_open_view_activity = true;
                        Intent i = new Intent(context, typeof(CreateNewOrChangeSelectedSubscribe));
                        i.PutExtra("FilterSub", FilterSub.calendar.GetHashCode());
                        (context as Activity).StartActivity(i);
                        (context as Activity).OverridePendingTransition(Resource.Animation.show_from_down, 0);
                    }
                };
                child.FindViewById<TextView>(Resource.Id.title).SetText(Resource.String.email_calendar_get);
                // A first tap shows a hint that collapses on its own; a tap while the hint is
                // showing opts the user out of the promo.
                child.FindViewById(Resource.Id.circle).Click += (s, t) =>
                {
                    TextView textview = child.FindViewById<TextView>(Resource.Id.c_title);
                    if (textview.Visibility == ViewStates.Gone)
                    {
                        Rect result = new Rect();
                        Paint paint = textview.Paint;
                        string text = context.Resources.GetText(Resource.String.dontshow);
                        textview.Visibility = ViewStates.Visible;
                        paint.GetTextBounds(text, 0, text.Length, result);
                        // Target width is the measured text width plus 20%, so text 100 px wide
                        // expands the hint to 120 px.
                        int width = (int)(result.Width() * 1.2f);

                        ShowAnimationWidth anidelta = new ShowAnimationWidth(textview, width, false, true);
                        anidelta.Duration = 200;
                        anidelta.Interpolator = new Android.Views.Animations.AccelerateDecelerateInterpolator();
                        anidelta.FillBefore = true;
                        textview.StartAnimation(anidelta);
                        // After the expand ends, a collapse starts after a 4000 ms delay, and the
                        // hint is hidden when that collapse ends.
                        EventHandler<Android.Views.Animations.Animation.AnimationEndEventArgs> an = (sender, a) =>
                        {
                            try
                            {
                                anidelta = new ShowAnimationWidth(textview, width, true, false);
                                anidelta.StartOffset = 4000;
                                anidelta.Duration = 200;
                                anidelta.RepeatMode = Android.Views.Animations.RepeatMode.Reverse;
                                anidelta.Interpolator = new Android.Views.Animations.AccelerateDecelerateInterpolator();
                                anidelta.FillBefore = true;
                                textview.StartAnimation(anidelta);
                                anidelta.AnimationEnd += (d, f) =>
                                {
                                    try
                                    {
                                        textview.Visibility = ViewStates.Gone;
                                    }
                                    catch (NullReferenceException)
                                    {

                                    }
                                };
                            }
                            catch (NullReferenceException)
                            {

                            }
                        };
                        anidelta.AnimationEnd += an;
                        textview.Text = (text);
                        textview.RequestLayout();
                    }
                    else
                    {
                        ISharedPreferences preferences = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(context);
                        ISharedPreferencesEditor editor = preferences.Edit();
                        // Stores the opt-out that the constructor checks, so later adapters start
                        // with no promo position.
                        editor.PutBoolean("dontshow_calendar", true);
                        editor.Apply();
                        // Collapses the parent of the tapped circle over 300 ms.
                        View foreg = (s as View).Parent as View;
                        ShowAnimation ani = new ShowAnimation(foreg, foreg.Height, true, true);
                        ani.Duration = 300;
                        ani.Interpolator = new Android.Views.Animations.DecelerateInterpolator();
                        foreg.StartAnimation(ani);
                        ani.AnimationEnd += (s3, e3) =>
                        {
                            // Once hidden, promoSubPosition becomes -1, so GetItemViewType stops
                            // returning 5 for any position.
                            foreg.Visibility = ViewStates.Gone;
                            (this.promoSubPosition) = (-1);
                        };
                    }
                };
                // The promo icon comes from the theme's forum_icon attribute; GetResourceId(0, 0)
                // gives 0 when the attribute is missing.
                TypedArray typedArray = context.Theme.ObtainStyledAttributes(new int[] { Resource.Attribute.forum_icon });
                child.FindViewById<AppCompatImageView>(Resource.Id.icon).SetImageResource(typedArray.GetResourceId(0, 0));
                (view as ViewGroup).AddView(child);
                RelativeLayout.LayoutParams layoutParams = (child.LayoutParameters as RelativeLayout.LayoutParams);
                // Places the promo block below the card inside the row's RelativeLayout.
                layoutParams.AddRule(LayoutRules.Below, Resource.Id.card);
            }
            else
            {
                view = LayoutInflater.From(context).Inflate(Resource.Layout.itemcarouselview, parent, false);
            }
            // Plain and promo rows get a myViewHolderNews holder with this adapter as its click
            // listener, which routes taps to onClick.
            return new myViewHolderNews(view, this);
        }
        /// <summary>
        /// Groups rows by the part of date before " at". Example: "Monday at 10:00" yields
        /// "Monday". A position past the list's end returns "0".
        /// </summary>
        public string getHeaderId(int position)
        {
            try
            {
                return list[position].date.Split(at, StringSplitOptions.None)[0];
            }
            catch (IndexOutOfRangeException)
            {
                return "0";
            }
        }

        /// <summary>
        /// The error layout is used only when the list is a single sentinel: bad gateway, analytics
        /// selector or no internet; any other position of such a list would get type -1.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (list.Length == 1)
            {
                if (list[0].title == "badgateaway" || list[0].title == "selectorAnalitika" || list[0].title == "nointernet")
                {
                    if (position == 0)
                    {
                        return 3;
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            // The promo check runs only for normal lists, so an error row never becomes a promo.
            if (position == (this.promoSubPosition)) { return 5; }
            return 2;
        }

        public RecyclerView.ViewHolder onCreateHeaderViewHolder(ViewGroup parent)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.date_carousel_calendar, parent, false);
            // Header holders get no click listener.
            return new myViewHolderNews(view, null);
        }

        /// <summary>
        /// Positions past the list's end are ignored, leaving the header text unchanged.
        /// </summary>
        public void onBindHeaderViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                holder.ItemView.FindViewById<TextView>(Resource.Id.date).Text = list[position].date_long;
            }
            catch (IndexOutOfRangeException)
            {

            }
        }

        /// <summary>
        /// Exposes ItemCount to the sticky-header interface.
        /// </summary>
        public int getItemCount()
        {
            return ItemCount;
        }

        /// <summary>
        /// Walks back from itemPosition to the nearest position whose header id is not "0" and
        /// returns it, or 0 if none is found. Example: with 10 items, position 12 steps to 11, then
        /// 10, then returns 9.
        /// </summary>
        public int getHeaderPositionForItem(int itemPosition)
        {
            int headerPosition = 0;
            do
            {
                if (getHeaderId(itemPosition) != "0")
                {
                    headerPosition = itemPosition;
                    break;
                }

                itemPosition -= 1;
            } while (itemPosition >= 0);
            return headerPosition;
        }
    }
    /// <summary>
    /// Data for one calendar event. title, date and body, used above, come from MainNews.
    /// </summary>
    public class MyCalendar : MainNews
    {
        /// <summary>
        /// May hold one value per line; the numbers in it are compared index by index with those in
        /// previous to pick green or orange.
        /// </summary>
        public string actual;
        public string forecast;
        public string previous;
        public string period;
        public string period_comparison;
        public string date_short;
        public string date_long;
        public string importance;
        /// <summary>
        /// Supplies the currency code, the country title shown in the sheet and the flag image URL.
        /// </summary>
        public Models.Country country;
        /// <summary>
        /// Passed to ImportantView.setImportance to draw the event's importance.
        /// </summary>
        public int id_image;
        public bool islost;
    }
}
