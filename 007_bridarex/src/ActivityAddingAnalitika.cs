/*
 * Lets the user edit one subscription rule from one of three families: analytics, pattern or
 * calendar. Each family is stored as a JSON array of rules in default shared preferences under
 * "subscribe_analitika", "subscribe_pattern" or "subscribe_calendar". OnCreate reads the intent
 * extras, then either loads the stored array and picks or appends the rule at position, or parses
 * a single rule passed in the "selector" extra; it then shows the list of choices for one
 * criterion. The nested AdapterFilter draws each choice as a checkbox row, asks IsSeleted whether
 * the row's id is already in the rule, and reports taps through CheckSelector, which adds the id
 * to or removes it from the rule's array for that criterion. On close or back, the stored array is
 * saved with an empty rule dropped, or the single edited rule is sent back as JSON in the result
 * intent.
 */
using Android.App;
using Android.OS;
using Android.Views;
using System;
using AndroidX.RecyclerView.Widget;
using Android.Widget;
using Newtonsoft.Json.Linq;
using System.Linq;
using Android.Content;
using bridarex.Models;
using AndroidX.Preference;

namespace bridarex
{
    /// <summary>
    /// SingleTask reuses an existing instance instead of stacking a new one. Declaring Orientation
    /// and ScreenSize in ConfigurationChanges keeps Android from recreating the activity on
    /// rotation, so the rule arrays held in fields survive turning the device.
    /// </summary>
    [Activity(LaunchMode = Android.Content.PM.LaunchMode.SingleTask, WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, Theme = "@style/style_view_activity_standart")]
    class ActivityAddingAnalitika : SwipeDismissBaseActivity, ISubSelector, ISelector
    {
        /// <summary>
        /// Chosen in OnCreate from the "FilterSub" ordinal extra. It decides which criterion list
        /// and title are shown, and whether OnClick does anything (it acts only for uslovie).
        /// </summary>
        public FilterSub filter;

        /// <summary>
        /// Index into the loaded rule array of the rule being edited. It defaults to 10 when the
        /// extra is missing; OnCreate rewrites it to point at a newly appended blank rule when it
        /// is 10 and rules are stored, or to 0 when nothing is stored.
        /// </summary>
        public int position;
        /// <summary>
        /// Keeps the incoming position value before OnCreate may replace it.
        /// </summary>
        public int firstposition;
        /// <summary>
        /// Only the array of the family named by pref_s is filled in OnCreate. SavePravilo,
        /// IsSeleted, CheckSelector and OnClick test these arrays in order (analytics, pattern,
        /// calendar) to find which family is being edited.
        /// </summary>
        FilterAnalitika[] selectors; 
        Selector[] selector_pattern;
        FilterCalendar[] selectors_calendar;

        /// <summary>
        /// Set only when the caller passes a single rule in the "selector" extra. While any of
        /// these three is non-null, edits go to that object instead of an array, and closing
        /// returns it in the result rather than writing preferences.
        /// </summary>
        public FilterAnalitika c_selectors = null;
        public Selector c_selector_pattern = null;
        public FilterCalendar c_selectors_calendar = null;
        /// <summary>
        /// The preference key of the family's rule array. It also selects the branch in OnCreate; a
        /// value other than the three known keys leaves every array null and sets no adapter.
        /// </summary>
        public string pref_s;
        /// <summary>
        /// Read from the "isUslovie" extra and exposed through isUsloview. When true, the adapter
        /// lets only one row be checked at a time.
        /// </summary>
        bool isUslovie = false;
        /// <summary>
        /// Loads state from the intent, prepares the rule to edit, and attaches the adapter for the
        /// chosen criterion. Everything after the theme runs inside a try that catches only
        /// IndexOutOfRangeException; when that is thrown, the rest of setup is skipped and the
        /// screen may have no adapter.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                    // The theme is applied before base.OnCreate and SetContentView so that the
                    // inflated layout picks up the user's theme.
                    if (Manager_Configuration.user_Settings.tema != Resource.Style.style_view_activity_standart)
                    {
                        this.SetTheme(Manager_Configuration.user_Settings.tema);
                    }
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.add_criterias);
                // The extra is an ordinal, not an enum value. The next lines map it through
                // Enum.GetValues, which lists values sorted by their underlying number; an ordinal
                // outside that range makes GetValue throw IndexOutOfRangeException, which ends
                // OnCreate through the catch.
                int filter_index = Intent.GetIntExtra("FilterSub", 0);
                // Turns on swipe-to-dismiss with the header layout as its handle. CloseActivity
                // and OnBackPressed turn it off again before finishing.
                ChangeSwipeControl(true, FindViewById<LinearLayout>(Resource.Id.headerActivityAddCriters));
                this.filter = (FilterSub)Enum.GetValues(typeof(FilterSub)).GetValue(filter_index);
                this.pref_s = Intent.GetStringExtra("pref_s");
                this.position = Intent.GetIntExtra("position", 10);
                this.firstposition = position;
                this.isUslovie = Intent.GetBooleanExtra("isUslovie", false);
                    RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.recycler_addingCriterias);
                // The scroll listener receives the title view, so scrolling the list can affect
                // the header title.
                recyclerView.AddOnScrollListener(new scrollListener(FindViewById(Resource.Id.title_crititeriaAdd)));

                var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                // Analytics family: rules are FilterAnalitika objects with avtors, tags and types
                // arrays.
                if (pref_s == "subscribe_analitika")
                {
                    // A passed-in rule is edited on its own. The stored array is not loaded in
                    // this case, and position keeps its intent value unused.
                    string pr_select = Intent.GetStringExtra("selector");
                    if (pr_select != null)
                    {
                        c_selectors = JObject.Parse(pr_select).ToObject<FilterAnalitika>();
                    }
                    else
                    {
                        var sub_str = prefs.GetString(pref_s, "");
                        // A length above 2 treats "[]" (two characters) as empty. For example,
                        // "[]" falls to the else branch and produces one blank rule at index 0.
                        if (sub_str != "" && sub_str.Length > 2)
                        {
                            selectors = JArray.Parse(sub_str).ToObject<FilterAnalitika[]>();
                            // With the default position of 10, a blank rule is appended and
                            // position moves to it. For example, 3 stored rules give an array of 4
                            // with position 3. Any other position is used as given, without a
                            // bounds check here.
                            if (this.position == 10 && c_selectors == null)
                            {
                                var new_p = new FilterAnalitika[selectors.Length + 1];
                                Array.Copy(selectors, 0, new_p, 0, selectors.Length);
                                new_p[new_p.Length - 1] = new FilterAnalitika() { avtors = new string[] { }, tags = new string[] { }, types = new string[] { } };
                                this.position = new_p.Length - 1;
                                selectors = new_p;
                            }
                        }
                        else
                        {
                            if (c_selectors == null)
                            {
                                // With nothing stored, the array starts with one blank rule and
                                // position becomes 0, whatever position the intent carried.
                                selectors = new FilterAnalitika[] { new FilterAnalitika() { avtors = new string[] { }, tags = new string[] { }, types = new string[] { } } };
                                this.position = 0;
                            }
                        }
                    }

                    Commontitle[] common_title = null;
                    string pref_index = "";
                    // Each case picks the preference key that holds the list of choices and sets
                    // the matching title. That key is also passed as the adapter tag, which
                    // IsSeleted and CheckSelector compare to decide which of tags, avtors or types
                    // to read or change.
                    switch (this.filter)
                    {
                        case FilterSub.teg:
                            pref_index = "AnalitikaFilterTags";
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.analitika_para);
                            break;
                        case FilterSub.avtor:
                            pref_index = "AnalitikaFilterAvtors";
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.analitika_avtor);
                            break;
                        case FilterSub.analiz:
                            pref_index = "AnalitikaFilterTypes";
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.analitika_tema);
                            break;
                    }

                    // Filters outside the three analytics cases, such as uslovie, leave pref_index
                    // empty, so no adapter is set here. OnClick sets one later when the filter is
                    // uslovie.
                    if (pref_index != "")
                    {
                        // The key must already hold a JSON array of Commontitle. Unlike the
                        // pattern branch, there is no fallback to a bundled default here.
                        JArray filterTitleArray = JArray.Parse(prefs.GetString(pref_index, ""));
                        common_title = filterTitleArray.ToObject<Commontitle[]>();
                        recyclerView.SetAdapter(new AdapterFilter(this, common_title, this, pref_index));
                    }
                    
                }
                else if (pref_s == "subscribe_pattern")
                {
                    // Pattern family: rules are Selector objects with figure, instrument,
                    // timeframe, trend_direction and trend_strength arrays. Loading mirrors the
                    // analytics branch.
                    var pr_s = Intent.GetStringExtra("selector");
                    if (pr_s != null)
                    {
                        c_selector_pattern = JObject.Parse(pr_s).ToObject<Selector>();
                    }
                    else
                    {
                        var sub_str = prefs.GetString(pref_s, "");
                        // An empty string or "[]" both fail this length test, so the else branch
                        // starts a fresh single-rule array.
                        if (sub_str.Length > 2)
                        {
                            selector_pattern = JArray.Parse(sub_str).ToObject<Selector[]>();
                            //если новое правило то добавляем костыль
                            if (this.position == 10 && c_selector_pattern == null)
                            {
                                var new_p = new Selector[selector_pattern.Length + 1];
                                Array.Copy(selector_pattern, 0, new_p, 0, selector_pattern.Length);
                                // A new rule starts with all five arrays empty rather than null.
                                // CheckSelector's removal paths and SavePravilo's emptiness test
                                // read .Length on them directly.
                                new_p[new_p.Length - 1] = new Selector() { figure = new string[] { }, instrument = new string[] { }, trend_direction = new string[] { }, timeframe = new string[] { }, trend_strength = new string[] { }, };
                                selector_pattern = new_p;
                                this.position = new_p.Length - 1;
                            }
                        }
                        else
                        {
                            if (c_selector_pattern == null)
                            {
                                var new_p = new Selector() { figure = new string[] { }, instrument = new string[] { }, trend_direction = new string[] { }, timeframe = new string[] { }, trend_strength = new string[] { }, };
                                selector_pattern = new Selector[] { new_p };
                                this.position = 0;
                            }
                        }

                    }
                    String index = "";

                    // For the three typed lists, the choices come from a preference key and fall
                    // back to a bundled default resource string when the key is missing or empty.
                    // Each adapter's tag ("figure", "instrument", "timeframe") is the field name
                    // that IsSeleted and CheckSelector switch on.
                    switch (filter)
                    {
                        case FilterSub.figura:
                            index = "PatternFigures";
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.pattern_figura);
                            string patternJson = prefs.GetString(index, "");
                            if (patternJson == "")
                            {
                                patternJson = Resources.GetString(Resource.String.pattern_figures_default);
                            }
                            JArray filterPattern = JArray.Parse(patternJson);
                            recyclerView.SetAdapter(new AdapterFilter(this, filterPattern.ToObject<PatternFigures[]>(), this, "figure"));
                            break;
                        case FilterSub.instrument:
                            index = "PatternInstrument";
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.pattern_instrument);
                            patternJson = prefs.GetString(index, "");
                            if (patternJson == "")
                            {
                                patternJson = Resources.GetString(Resource.String.pattern_instrument_default);
                            }
                            filterPattern = JArray.Parse(patternJson);
                            recyclerView.SetAdapter(new AdapterFilter(this, filterPattern.ToObject<PatternInstrument[]>(), this, "instrument"));
                            break;
                        case FilterSub.timeframe:
                            index = "PatternTimeFrame";
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.pattern_timeframe);
                            patternJson = prefs.GetString(index, "");
                            if (patternJson == "")
                            {
                                patternJson = Resources.GetString(Resource.String.pattern_timeframe_default);
                            }
                            filterPattern = JArray.Parse(patternJson);
                            recyclerView.SetAdapter(new AdapterFilter(this, filterPattern.ToObject<PatternTimeFrame[]>(), this, "timeframe"));
                            break;

                        case FilterSub.trend:
                            // Trend direction uses a plain string array resource. The adapter
                            // turns string lists into ids by their length: two items map to "1"
                            // and "0", three items map to "1", "2" and "3".
                            recyclerView.SetAdapter(new AdapterFilter(this, Resources.GetStringArray(Resource.Array.pattern_trend_direction), this, "trend_direction"));
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.pattern_caption_trand_strange);
                            break;

                        case FilterSub.sila:
                            // Trend strength also uses a string array resource, and its rows are
                            // tagged "1", "2" and "3" when the array has three items.
                            recyclerView.SetAdapter(new AdapterFilter(this, Resources.GetStringArray(Resource.Array.pattern_trend_strength), this, "trend_strength"));
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.pattern_caption_trand_direction);

                            break;
                    }
                }
                else
                if (pref_s == "subscribe_calendar")
                {
                    // Calendar family: rules are FilterCalendar objects with countryes and imps
                    // arrays. Loading mirrors the other two branches.
                    var pr_s = Intent.GetStringExtra("selector");
                    if (pr_s != null)
                    {
                        c_selectors_calendar = JObject.Parse(pr_s).ToObject<FilterCalendar>();
                    }
                    else
                    {
                        var sub_str = prefs.GetString(pref_s, "");
                        if (sub_str.Length > 2)
                        {
                            selectors_calendar = JArray.Parse(sub_str).ToObject<FilterCalendar[]>();
                            //если новое правило то добавляем костыль
                            if (this.position == 10 && c_selectors_calendar == null)
                            {
                                var new_p = new FilterCalendar[selectors_calendar.Length + 1];
                                Array.Copy(selectors_calendar, 0, new_p, 0, selectors_calendar.Length);
                                new_p[new_p.Length - 1] = new FilterCalendar() { countryes = new string[] { }, imps = new string[] { } };
                                this.position = new_p.Length - 1;
                                selectors_calendar = new_p;
                            }
                        }
                        else
                        {
                            if (c_selectors_calendar == null)
                            {
                                var new_p = new FilterCalendar() { countryes = new string[] { }, imps = new string[] { } };
                                selectors_calendar = new FilterCalendar[] { new_p };
                                this.position = 0;
                            }
                        }

                    }
                    String index = "";
                    switch (filter)
                    {
                        case FilterSub.vagnost:
                            index = "FilterCalendar_imp";

                            // Reuses the pattern strength array as the list of choices. The
                            // adapter tag "FilterCalendar_imp" is not "FilterCalendar_country", so
                            // CheckSelector routes it to imps; bound rows are checked with the
                            // fixed tag "trend_strength", which IsSeleted maps to imps for
                            // calendar rules.
                            recyclerView.SetAdapter(new AdapterFilter(this, Resources.GetStringArray(Resource.Array.pattern_trend_strength), this, index));
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.zagolovok_vajnosti);

                            break;
                        case FilterSub.strana:
                            index = "FilterCalendar_country";
                            // The country list comes from "countryCalendar" in preferences, with a
                            // bundled default string when the key is absent. The items are Country
                            // objects, which the adapter tags by their code.
                            string strCont = PreferenceManager.GetDefaultSharedPreferences(this).GetString("countryCalendar", Resources.GetString(Resource.String.itemLanguade_default));
                            var count_in_item = JArray.Parse(strCont);
                            var countCalendarr = count_in_item.ToObject<Country[]>();
                            recyclerView.SetAdapter(new AdapterFilter(this, countCalendarr, this, index));
                            FindViewById<TextView>(Resource.Id.title_crititeriaAdd).Text = Resources.GetString(Resource.String.country_new);

                            break;
                    }
                }
            }
            catch (IndexOutOfRangeException)
            {

            }
        }
        /// <summary>
        /// Writes the loaded rule array back to its family's preference key. If the rule at
        /// position has every criterion array empty, it is dropped first. The returned flag is
        /// false on every path, so the caller's "issub_news" extra is false. An index error, such
        /// as a position past the array's end, is caught and returns false without writing
        /// anything.
        /// </summary>
        public bool SavePravilo()
        {
            try
            {
                //если пустой то удалить
                bool issub = false;
                RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.recycler_addingCriterias);
                var pref = PreferenceManager.GetDefaultSharedPreferences(this);
                var editor = pref.Edit();
                // Both sides of this visibility test perform the same save for each family. A
                // change to one side must be repeated on the other to keep them the same.
                if (recyclerView.Visibility == ViewStates.Gone)
                {
                    // Only one family's array is normally set by OnCreate, so the first non-null
                    // array in this order decides which key is written.
                    if (selectors != null)
                    {
                        var sel = selectors[this.position];
                        if (sel.tags.Length == 0 && sel.types.Length == 0 && sel.avtors.Length == 0)
                        {
                            // The loop copies every rule except the one at position into an array
                            // one shorter. For example, rules [A, B, C] with position 1 empty give
                            // [A, C].
                            var ArrSelDelete = new FilterAnalitika[selectors.Length - 1]; var k = 0;
                            for (int l = 0; l < selectors.Length; l++)
                            {
                                if (position != l)
                                {
                                    ArrSelDelete[k] = selectors[l];
                                    k = k + 1;
                                }
                                
                            }
                            selectors = ArrSelDelete;
                        }
                        // The array is serialized as a JSON array string. Apply updates the
                        // in-memory preferences at once and writes to disk in the background.
                        var temp = JArray.FromObject(selectors)?.ToString() ?? "";
                        editor.PutString("subscribe_analitika", temp);
                        editor.Apply();

                    }
                    else if (selector_pattern != null)
                    {
                        var sel = selector_pattern[this.position];
                        if (sel.figure.Length == 0 && sel.instrument.Length == 0 && sel.timeframe.Length == 0 && sel.trend_direction.Length == 0 && sel.trend_strength.Length == 0)
                        {
                            var ArrSelDelete = new Selector[selector_pattern.Length - 1]; var k = 0;
                            for (int l = 0; l < selector_pattern.Length; l++)
                            {
                                if (position != l)
                                {
                                    ArrSelDelete[k] = selector_pattern[l];
                                    k = k + 1;
                                }
                            }
                            selector_pattern = ArrSelDelete;
                        }
                        // Same removal rule as analytics, except that all five Selector arrays
                        // must be empty before the rule is dropped.
                        editor.PutString("subscribe_pattern", JArray.FromObject(selector_pattern)?.ToString() ?? "");
                        editor.Apply();
                    }
                    else if (selectors_calendar != null)
                    {
                        var sel = selectors_calendar[this.position];
                        // A calendar rule is dropped only when both countryes and imps are empty.
                        if (sel.countryes.Length == 0 && sel.imps.Length == 0)
                        {
                            var ArrSelDelete = new FilterCalendar[selectors_calendar.Length - 1]; var k = 0;
                            for (int l = 0; l < selectors_calendar.Length; l++)
                            {
                                if (position != l)
                                {
                                    ArrSelDelete[k] = selectors_calendar[l];
                                    k = k + 1;
                                }
                            }
                            selectors_calendar = ArrSelDelete;
                        }
                        var temp = JArray.FromObject(selectors_calendar)?.ToString() ?? "";
                        editor.PutString("subscribe_calendar", temp);
                        editor.Apply();
                    }

                }
                else
                {
                    // Repeats the save above for the case where the list view is not Gone.
                    if (selectors != null)
                    {
                        var sel = selectors[this.position];
                        if (sel.tags.Length == 0 && sel.types.Length == 0 && sel.avtors.Length == 0)
                        {
                            var ArrSelDelete = new FilterAnalitika[selectors.Length - 1]; var k = 0;
                            for (int l = 0; l < selectors.Length; l++)
                            {
                                if (position != l)
                                {
                                    ArrSelDelete[k] = selectors[l];
                                    k = k + 1;
                                }

                            }
                            selectors = ArrSelDelete;
                        }
                        editor.PutString("subscribe_analitika", JArray.FromObject(selectors)?.ToString() ?? "");
                        editor.Apply();
                    }
                    else if (selector_pattern != null)
                    {
                        var sel = selector_pattern[this.position];
                        if(sel.figure.Length == 0 && sel.instrument.Length == 0 && sel.timeframe.Length == 0 && sel.trend_strength.Length == 0 && sel.trend_direction.Length == 0)
                        {
                            // The new array is one shorter than the old, so position must index an
                            // existing rule; otherwise the copy overruns and the catch returns
                            // false.
                            var ArrSelDelete = new Selector[selector_pattern.Length - 1];
                            var k = 0;
                            for (int l = 0; l < selector_pattern.Length; l++)
                            {
                                if (position != l)
                                {
                                    ArrSelDelete[k] = selector_pattern[l];
                                    k = k + 1;
                                }
                            }
                            selector_pattern = ArrSelDelete;
                        }
                        editor.PutString("subscribe_pattern", JArray.FromObject(selector_pattern)?.ToString() ?? "");
                        editor.Apply();
                    }
                    else if (selectors_calendar != null)
                    {
                        var sel = selectors_calendar[this.position];
                        if (sel.countryes.Length == 0 && sel.imps.Length == 0)
                        {
                            var ArrSelDelete = new FilterCalendar[selectors_calendar.Length - 1];
                            var k = 0;
                            for (int l = 0; l < selectors_calendar.Length; l++)
                            {
                                if (position != l)
                                {
                                    ArrSelDelete[k] = selectors_calendar[l];
                                    k = k + 1;
                                }
                            }
                            selectors_calendar = ArrSelDelete;
                        }
                        editor.PutString("subscribe_calendar", JArray.FromObject(selectors_calendar)?.ToString() ?? "");
                        editor.Apply();
                    }

                }

                // issub is never set to true in this method.
                return issub;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
        }
        /// <summary>
        /// Ends the activity through the swipe-dismiss path. With no passed-in rule, it saves the
        /// stored array and reports the flag; otherwise it returns the edited single rule as JSON
        /// in "selector" and touches no preferences. The result is Ok in every case.
        /// </summary>
        public override void CloseActivity()
        {
            bool issub = false;
            Intent _dataBack = new Intent();
            // The null checks run in the order calendar, pattern, analytics. Only one of these is
            // set, by the branch of OnCreate that matched pref_s.
            if (c_selectors == null && c_selectors_calendar == null && c_selector_pattern == null)
            {

                issub = SavePravilo();
                _dataBack.PutExtra("issub_news", issub);
            }
            else if (c_selectors_calendar != null)
            {
                _dataBack.PutExtra("selector", JObject.FromObject(c_selectors_calendar)?.ToString() ?? "");
            }
            else if (c_selector_pattern != null)
            {
                _dataBack.PutExtra("selector", JObject.FromObject(c_selector_pattern)?.ToString() ?? "");
            }
            else if (c_selectors != null)
            {
                _dataBack.PutExtra("selector", JObject.FromObject(c_selectors)?.ToString() ?? "");
            }
            SetResult(Result.Ok, _dataBack);
            // Resets the shared static flag on HomeWindow before finishing.
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }
        /// <summary>
        /// Repeats CloseActivity step for step, so a back press saves or returns the rule in the
        /// same way. Finish is called directly instead of the base back handling. Changes to the
        /// save-and-return logic must be made in both methods.
        /// </summary>
        public override void OnBackPressed()
        {
            bool issub = false;
            Intent _dataBack = new Intent();
            if (c_selectors == null && c_selectors_calendar == null && c_selector_pattern == null)
            {

                issub = SavePravilo();
                _dataBack.PutExtra("issub_news", issub);
            }
            else if (c_selectors_calendar != null)
            {
                _dataBack.PutExtra("selector", JObject.FromObject(c_selectors_calendar)?.ToString() ?? "");
            }
            else if (c_selector_pattern != null)
            {
                _dataBack.PutExtra("selector", JObject.FromObject(c_selector_pattern)?.ToString() ?? "");
            }
            else if (c_selectors != null)
            {
                _dataBack.PutExtra("selector", JObject.FromObject(c_selectors)?.ToString() ?? "");
            }
            SetResult(Result.Ok, _dataBack);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }
        /// <summary>
        /// Tells the adapter whether id is already in the current rule's array named by tag. The
        /// rule is the passed-in one if present, otherwise the array entry at position. Matching is
        /// a linear scan with ordinal string equality, and an unknown tag gives false.
        /// </summary>
        public bool IsSeleted(string id, string tag)
        {
            if (selectors != null || c_selectors != null)
            {
                FilterAnalitika item = null;
                if (c_selectors == null)
                {
                    // When position is exactly one past the end, a blank rule is appended so the
                    // lookup has a target. This changes the stored array during list binding, so a
                    // later SavePravilo sees the extra rule and drops it if it is still empty.
                    if (position == selectors.Length)
                    {
                        FilterAnalitika[] new_row = new FilterAnalitika[selectors.Length + 1];
                        Array.Copy(selectors, new_row, selectors.Length);
                        new_row[new_row.Length - 1] = new FilterAnalitika() { avtors = new string[] { }, tags = new string[] { }, types = new string[] { } };
                        selectors = new_row;
                    }
                    item = selectors[position];
                }
                else
                {
                    item = c_selectors;
                }
                if (item != null)
                {
                    if (tag == "AnalitikaFilterTags")
                    {
                        // i holds the array length and cx is the loop counter. The loop returns on
                        // the first equal entry.
                        for (int i = item.tags.Length, cx = 0; cx < i; cx++)
                        {
                            if (id == item.tags[cx])
                            {
                                return true;
                            }
                        }
                        return false;
                    }
                    else if (tag == "AnalitikaFilterTypes")
                    {
                        for (int i = item.types.Length, cx = 0; cx < i; cx++)
                        {
                            if (id == item.types[cx])
                            {
                                return true;
                            }
                        }
                        return false;
                    }
                    else if (tag == "AnalitikaFilterAvtors")
                    {
                        for (int i = item.avtors.Length, cx = 0; cx < i; cx++)
                        {
                            if (id == item.avtors[cx])
                            {
                                return true;
                            }
                        }
                        return false;
                    }



                }
            }
            else if (selector_pattern != null || c_selector_pattern != null)
            {
                // Pattern rules are matched by the fixed tags used in binding: "figure",
                // "instrument" and "timeframe" from typed rows, and "trend_strength" and
                // "trend_direction" from plain string rows.
                Selector item = null;
                if (c_selector_pattern == null)
                {
                    if (position == selector_pattern.Length)
                    {
                        Selector[] new_row = new Selector[selector_pattern.Length + 1];
                        Array.Copy(selector_pattern, new_row, selector_pattern.Length);
                        new_row[new_row.Length - 1] = new Selector() { figure = new string[] { }, instrument = new string[] { }, timeframe = new string[] { }, trend_direction = new string[] { }, trend_strength = new string[] { } };
                        selector_pattern = new_row;
                    }
                    item = selector_pattern[position];
                }
                else
                {
                    item = c_selector_pattern;
                }
                if (tag == "figure")
                {
                    for (int i = item.figure.Length, cx = 0; cx < i; cx++)
                    {
                        if (id == item.figure[cx])
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (tag == "instrument")
                {
                    for (int i = item.instrument.Length, cx = 0; cx < i; cx++)
                    {
                        if (id == item.instrument[cx])
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (tag == "timeframe")
                {
                    for (int i = item.timeframe.Length, cx = 0; cx < i; cx++)
                    {
                        if (id == item.timeframe[cx])
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (tag == "trend_strength")
                {
                    for (int i = item.trend_strength.Length, cx = 0; cx < i; cx++)
                    {
                        if (id == item.trend_strength[cx])
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (tag == "trend_direction")
                {
                    for (int i = item.trend_direction.Length, cx = 0; cx < i; cx++)
                    {
                        if (id == item.trend_direction[cx])
                        {
                            return true;
                        }
                    }
                    return false;
                }




            }
            else if (selectors_calendar != null || c_selectors_calendar != null)
            {
                FilterCalendar item = null;
                if (c_selectors_calendar == null)
                {
                    // Grows the calendar array in the same way as the analytics case above.
                    if (position == selectors_calendar.Length)
                    {
                        FilterCalendar[] new_row = new FilterCalendar[selectors_calendar.Length + 1];
                        Array.Copy(selectors_calendar, new_row, selectors_calendar.Length);
                        new_row[new_row.Length - 1] = new FilterCalendar() { countryes = new string[] { }, imps = new string[] { } };
                        selectors_calendar = new_row;
                    }
                    item = selectors_calendar[position];
                }
                else
                {
                    item = c_selectors_calendar;
                }
                // For calendar rules, the binding tag "trend_strength" reads imps and "country"
                // reads countryes. These names differ from the adapter tags that CheckSelector
                // receives ("FilterCalendar_imp" and "FilterCalendar_country").
                if (tag == "trend_strength")
                {
                    for (int i = item.imps.Length, cx = 0; cx < i; cx++)
                    {
                        if (id == item.imps[cx])
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (tag == "country")
                {
                    for (int i = item.countryes.Length, cx = 0; cx < i; cx++)
                    {
                        if (item.countryes[cx] == id)
                        {
                            return true;
                        }
                    }
                    return false;
                }

            }
            return false;
        }
        public void CheckSelector(string tag, string index)
        {
        }
        /// <summary>
        /// Adds index to (record true) or removes it from (record false) the current rule's array
        /// named by tag, always by building a new array. Unlike IsSeleted, it does not grow the
        /// rule array, so it relies on position already being valid, as set up by OnCreate or by an
        /// earlier IsSeleted.
        /// </summary>
        public void CheckSelector(string tag, string index, bool record)
        {
            if (selectors != null || c_selectors != null)
            {
                FilterAnalitika item = null;
                if (c_selectors == null)
                {
                    item = selectors[position];
                }
                else
                {
                    item = c_selectors;
                }
                string[] arr_res = null;
                if (tag == "AnalitikaFilterTags")
                {
                    arr_res = item.tags;
                    if (record == false)
                    {
                        // Removal keeps every entry that is not equal to index, so all copies of
                        // index go. For example, ["5","7"] with index "7" gives ["5"].
                        item.tags = arr_res.Where(val => val != index).ToArray();
                    }
                    else
                    {

                        // Adding copies the old array into one a slot longer and puts index last,
                        // without checking for an existing copy. The adapter only calls this for a
                        // row that is not checked, which keeps duplicates out.
                        var new_arr_res = new string[arr_res.Length + 1];
                        Array.Copy(arr_res, new_arr_res, arr_res.Length);
                        new_arr_res[new_arr_res.Length - 1] = index;
                        item.tags = new_arr_res;
                    }
                }
                else if (tag == "AnalitikaFilterTypes")
                {
                    arr_res = item.types;
                    if (record == false)
                    {
                        item.types = arr_res.Where(val => val != index).ToArray();
                    }
                    else
                    {

                        var new_arr_res = new string[arr_res.Length + 1];
                        Array.Copy(arr_res, new_arr_res, arr_res.Length);
                        new_arr_res[new_arr_res.Length - 1] = index;
                        item.types = new_arr_res;
                    }

                }
                else if (tag == "AnalitikaFilterAvtors")
                {
                    arr_res = item.avtors;
                    if (record == false)
                    {
                        item.avtors = arr_res.Where(val => val != index).ToArray();
                    }
                    else
                    {

                        var new_arr_res = new string[arr_res.Length + 1];
                        Array.Copy(arr_res, new_arr_res, arr_res.Length);
                        new_arr_res[new_arr_res.Length - 1] = index;
                        item.avtors = new_arr_res;
                    }
                }
            }
            else if (selector_pattern != null || c_selector_pattern != null)
            {
                Selector item = null;
                if (c_selector_pattern == null)
                {
                    item = selector_pattern[position];
                }
                else
                {
                    item = c_selector_pattern;
                }
                if (item == null)
                    item = new Selector();
                // Pattern arrays are rebuilt with manual loops. A null array is replaced by an
                // empty one before adding.
                if (tag == "trend_strength")
                {
                    if (record)
                    {
                        if (item.trend_strength == null)
                            item.trend_strength = new string[] { };
                        var newData = new string[item.trend_strength.Length + 1];
                        int a = 0;
                        for (int p = 0; p < item.trend_strength.Length; p++)
                        {
                            newData[a] = item.trend_strength[p];
                            a++;
                        }
                        newData[a] = index;
                        item.trend_strength = newData;
                    }
                    else
                    {
                        // An empty array stays empty. Otherwise the new array is one shorter, so
                        // removal assumes index occurs exactly once. For example, ["1","3"] with
                        // index "1" gives ["3"].
                        var newData = new string[] { };
                        if (item.trend_strength.Length != 0)
                            newData = new string[item.trend_strength.Length - 1];

                        // copy the elements from initial array
                        // from starting till the element
                        int b = 0;
                        for (int i = 0; i < item.trend_strength.Length; i++)
                        {
                            if (item.trend_strength[i] != index)
                            {
                                newData[b] = item.trend_strength[i];
                                b++;
                            }
                        }

                        item.trend_strength = newData;
                    }

                }
                else if (tag == "trend_direction")
                {
                    if (record)
                    {
                        if (item.trend_direction == null)
                            item.trend_direction = new string[] { };
                        var newData = new string[item.trend_direction.Length + 1];
                        int a = 0;
                        for (int p = 0; p < item.trend_direction.Length; p++)
                        {
                            newData[a] = item.trend_direction[p];
                            a++;
                        }
                        newData[a] = index;
                        item.trend_direction = newData;
                    }
                    else
                    {
                        var newData = new string[] { };
                        if (item.trend_direction.Length != 0)
                            newData = new string[item.trend_direction.Length - 1];

                        // copy the elements from initial array
                        // from starting till the element
                        int b = 0;
                        for (int i = 0; i < item.trend_direction.Length; i++)
                        {
                            if (item.trend_direction[i] != index)
                            {
                                newData[b] = item.trend_direction[i];
                                b++;
                            }
                        }

                        item.trend_direction = newData;
                    }
                }
                else if (tag == "timeframe")
                {
                    if (record)
                    {
                        if (item.timeframe == null)
                            item.timeframe = new string[] { };
                        var newData = new string[item.timeframe.Length + 1];
                        int a = 0;
                        for (int p = 0; p < item.timeframe.Length; p++)
                        {
                            newData[a] = item.timeframe[p];
                            a++;
                        }
                        newData[a] = index;
                        item.timeframe = newData;
                    }
                    else
                    {
                        var newData = new string[] { };
                        if (item.timeframe.Length != 0)
                            newData = new string[item.timeframe.Length - 1];

                        // copy the elements from initial array
                        // from starting till the element
                        int b = 0;
                        for (int i = 0; i < item.timeframe.Length; i++)
                        {
                            if (item.timeframe[i] != index)
                            {
                                newData[b] = item.timeframe[i];
                                b++;
                            }
                        }

                        item.timeframe = newData;
                    }
                }
                else if (tag == "figure")
                {
                    if (record)
                    {
                        if (item.figure == null)
                            item.figure = new string[] { };
                        var newData = new string[item.figure.Length + 1];
                        int a = 0;
                        for (int p = 0; p < item.figure.Length; p++)
                        {
                            newData[a] = item.figure[p];
                            a++;
                        }
                        newData[a] = index;
                        item.figure = newData;
                    }
                    else
                    {
                        // This branch sizes the result one shorter with no empty check, so it
                        // assumes index is present exactly once in figure.
                        var newData = new string[item.figure.Length - 1];

                        // copy the elements from initial array
                        // from starting till the element
                        int b = 0;
                        for (int i = 0; i < item.figure.Length; i++)
                        {
                            if (item.figure[i] != index)
                            {
                                newData[b] = item.figure[i];
                                b++;
                            }
                        }

                        item.figure = newData;
                    }
                }
                else if (tag == "instrument")
                {
                    if (record)
                    {
                        if (item.instrument == null)
                            item.instrument = new string[] { };
                        var newData = new string[item.instrument.Length + 1];
                        int a = 0;
                        for (int p = 0; p < item.instrument.Length; p++)
                        {
                            newData[a] = item.instrument[p];
                            a++;
                        }
                        newData[a] = index;
                        item.instrument = newData;
                    }
                    else
                    {
                        // The same exactly-once assumption holds for instrument removal.
                        var newData = new string[item.instrument.Length - 1];

                        // copy the elements from initial array
                        // from starting till the element
                        int b = 0;
                        for (int i = 0; i < item.instrument.Length; i++)
                        {
                            if (item.instrument[i] != index)
                            {
                                newData[b] = item.instrument[i];
                                b++;
                            }
                        }
                        item.instrument = newData;
                    }
                }


            }
            else if (selectors_calendar != null || c_selectors_calendar != null)
            {
                FilterCalendar item = null;
                if (c_selectors_calendar == null)
                {
                    item = selectors_calendar[position];
                }
                else
                {
                    item = c_selectors_calendar;
                }
                if (item == null)
                    item = new FilterCalendar();

                // Only "FilterCalendar_country" selects countryes. Every other tag, including the
                // "FilterCalendar_imp" adapter tag, edits imps.
                if (tag == "FilterCalendar_country")
                {
                    if (record)
                    {
                        if (item.countryes == null)
                            item.countryes = new string[] { };
                        var newData = new string[item.countryes.Length + 1];
                        int a = 0;
                        for (int p = 0; p < item.countryes.Length; p++)
                        {
                            newData[a] = item.countryes[p];
                            a++;
                        }
                        newData[a] = index;
                        item.countryes = newData;
                    }
                    else
                    {
                        // Country removal also assumes index is present exactly once, because the
                        // new array is one shorter.
                        var newData = new string[item.countryes.Length - 1];

                        // copy the elements from initial array
                        // from starting till the element
                        int b = 0;
                        for (int i = 0; i < item.countryes.Length; i++)
                        {
                            if (item.countryes[i] != index)
                            {
                                newData[b] = item.countryes[i];
                                b++;
                            }
                        }

                        item.countryes = newData;
                    }
                }
                else
                {
                    if (record)
                    {
                        if (item.imps == null)
                            item.imps = new string[] { };
                        var newData = new string[item.imps.Length + 1];
                        int a = 0;
                        for (int p = 0; p < item.imps.Length; p++)
                        {
                            newData[a] = item.imps[p];
                            a++;
                        }
                        newData[a] = index;
                        item.imps = newData;
                    }
                    else
                    {
                        // The imps array shrinks by one in the same way, copying every entry that
                        // does not equal index.
                        var newData = new string[item.imps.Length - 1];

                        // copy the elements from initial array
                        // from starting till the element
                        int b = 0;
                        for (int i = 0; i < item.imps.Length; i++)
                        {
                            if (item.imps[i] != index)
                            {
                                newData[b] = item.imps[i];
                                b++;
                            }
                        }
                        item.imps = newData;
                    }
                }
            }
        }
        /// <summary>
        /// Acts only when the filter is uslovie. The parameter shadows the position field and is
        /// the index of a criterion within the family, not a rule index. It chooses the list of
        /// choices and the tag for that criterion, then replaces the adapter.
        /// </summary>
        public void OnClick(int position)
        {
            if (filter == FilterSub.uslovie)
            {
                var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                object[] filterTitleArray = null;
                string index = "";
                RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.recycler_addingCriterias);
                // Analytics criteria by index: 0 is authors, 1 is types, and any other index is
                // tags. The lists are read from preferences with no default fallback.
                if (selectors != null)
                {
                    if (position == 0)
                    {
                        index = "AnalitikaFilterAvtors";
                    }
                    else if (position == 1)
                    {
                        index = "AnalitikaFilterTypes";
                    }
                    else
                    {
                        index = "AnalitikaFilterTags";
                    }
                    JArray strFilterTitleArray = JArray.Parse(prefs.GetString(index, ""));
                    filterTitleArray = strFilterTitleArray.ToObject<Commontitle[]>();
                }
                else if (selector_pattern != null)
                {
                    // Pattern criteria by index: 0 figure, 1 instrument, 2 timeframe, 4
                    // trend_direction, and any other index (3 included) trend_strength. Each typed
                    // list falls back to its bundled default when its preference key is empty.
                    if(position == 0)
                    {
                        index = "figure";
                        string str = prefs.GetString("PatternFigures", "");
                        if (str == "")
                            str = Resources.GetString(Resource.String.pattern_figures_default);
                        JArray strFilterTitleArray = JArray.Parse(str);
                        filterTitleArray = strFilterTitleArray.ToObject<PatternFigures[]>();
                    }
                    else if (position == 1)
                    {
                        index = "instrument";
                        string str = prefs.GetString("PatternInstrument", "");
                        if (str == "")
                            str = Resources.GetString(Resource.String.pattern_instrument_default);
                        JArray strFilterTitleArray = JArray.Parse(str);
                        filterTitleArray = strFilterTitleArray.ToObject<PatternInstrument[]>();
                    }
                    else if (position == 2)
                    {
                        index = "timeframe";
                        string str = prefs.GetString("PatternTimeFrame", "");
                        if (str == "")
                            str = Resources.GetString(Resource.String.pattern_timeframe_default);
                        JArray strFilterTitleArray = JArray.Parse(str);
                        filterTitleArray = strFilterTitleArray.ToObject<PatternTimeFrame[]>();

                    }
                    else if (position == 4)
                    {
                        index = "trend_direction";
                        filterTitleArray = Resources.GetStringArray(Resource.Array.pattern_trend_direction);
                    }
                    else
                    {
                        index = "trend_strength";
                        filterTitleArray = Resources.GetStringArray(Resource.Array.pattern_trend_strength);
                    }
                }
                else if (selectors_calendar != null)
                {
                    // Calendar criteria: 0 is countries from "countryCalendar"; any other index is
                    // the importance list reused from the pattern strength array.
                    if (position == 0)
                    {
                        index = "FilterCalendar_country";
                        string str = PreferenceManager.GetDefaultSharedPreferences(this).GetString("countryCalendar", Resources.GetString(Resource.String.itemLanguade_default));
                        JArray strFilterTitleArray = JArray.Parse(str);
                        filterTitleArray = strFilterTitleArray.ToObject<bridarex.Models.Country[]>();
                    }
                    else
                    {
                        index = "FilterCalendar_imp";
                        filterTitleArray = Resources.GetStringArray(Resource.Array.pattern_trend_strength);
                    }
                }
                // Passing index as the adapter tag makes later taps call CheckSelector with the
                // same key that picked the list. A string array is accepted as object[] through C#
                // array covariance.
                recyclerView.SetAdapter(new AdapterFilter(this, filterTitleArray, this, index));
            }
        }
        /// <summary>
        /// Read by AdapterFilter.onClick. True switches the list to single choice, where checking
        /// one row unchecks the previous one.
        /// </summary>
        public bool isUsloview()
        {
            return isUslovie;
        }
        /// <summary>
        /// RecyclerView adapter over a mixed object[] whose item type decides each row's label and
        /// id. Commontitle, PatternFigures, PatternInstrument and PatternTimeFrame are matched by
        /// exact type; any other item is handled as a plain string (lists of two or three) or as a
        /// Country. It stores the id in the row view's Tag and remembers the last checked row for
        /// single-choice mode.
        /// </summary>
        class AdapterFilter : RecyclerView.Adapter, IClickListener
        {
            ISubSelector selector;
            Context context;
            object[] list;
            View last;
            /// <summary>
            /// Passed back to CheckSelector on every tap, so it must be one of the keys that
            /// CheckSelector switches on.
            /// </summary>
            string tag = "";

            /// <summary>
            /// Index into PatternFigures.common_title for the label: 1 when the user language is
            /// "ru", otherwise 0.
            /// </summary>
            sbyte n = 0;
            public AdapterFilter(Context c, object[] list, ISubSelector selector, string tag)
            {
                if (Manager_Configuration.user_Settings.language == "ru")
                    n = 1;
                this.tag = tag;
                this.selector = selector;
                this.context = c;
                this.list = list;
            }

            public override int ItemCount
            {
                get
                {
                    return list.Length;
                }
            }

            /// <summary>
            /// Fills a recycled row. The checkbox is cleared first because RecyclerView reuses
            /// views, and a row previously bound as checked would otherwise keep its tick. The row
            /// Tag is set to the id that onClick later sends to CheckSelector.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                View res = holder.ItemView;
                var item = list[position];
                res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = false;
                if (item.GetType() == typeof(Commontitle))
                {
                    var it = (Commontitle)item;
                    res.FindViewById<TextView>(Resource.Id.title_regionSelecter).Text = it.name;
                    res.Tag = it.id_lang;
                    // Commontitle rows are checked against the adapter's own tag. This is the only
                    // row type that uses it; the other types pass fixed tag names.
                    if (selector.IsSeleted(it.id_lang, this.tag))
                    {
                        res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                        last = res;
                    }
                }
                else if (item.GetType() == typeof(PatternFigures))
                {
                    var it = (PatternFigures)item;
                    res.FindViewById<TextView>(Resource.Id.title_regionSelecter).Text = it.common_title[n].name;
                    res.Tag = it.id;
                    if (selector.IsSeleted(it.id, "figure"))
                    {
                        res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                        last = res;
                    }
                }
                else if (item.GetType() == typeof(PatternInstrument))
                {
                    var it = (PatternInstrument)item;
                    res.FindViewById<TextView>(Resource.Id.title_regionSelecter).Text = it.title;
                    res.Tag = it.id;
                    if (selector.IsSeleted(it.id, "instrument"))
                    {
                        res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                        last = res;
                    }
                }
                else if (item.GetType() == typeof(PatternTimeFrame))
                {
                    var it = (PatternTimeFrame)item;
                    res.FindViewById<TextView>(Resource.Id.title_regionSelecter).Text = it.index;
                    res.Tag = it.id;
                    if (selector.IsSeleted(it.id, "timeframe"))
                    {
                        res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                        last = res;
                    }
                }
                else
                {
                    // Plain strings get ids by matching their text to list entries, not by
                    // position. With three items, a row equal to list[0] is "1", one equal to
                    // list[1] is "2", and any other is "3". For example, in {"A","B","C"} the row
                    // "B" gets Tag "2".
                    if (this.list.Length == 3)
                    {
                        if ((item?.ToString() ?? "") == (this.list[0]?.ToString() ?? ""))
                        {
                            if (selector.IsSeleted("1", "trend_strength"))
                            {
                                res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                                last = res;
                            }
                            res.Tag = "1";
                        }
                        else if ((item?.ToString() ?? "") == (this.list[1]?.ToString() ?? ""))
                        {
                            if (selector.IsSeleted("2", "trend_strength"))
                            {
                                res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                                last = res;
                            }
                            res.Tag = "2";
                        }
                        else
                        {
                            if (selector.IsSeleted("3", "trend_strength"))
                            {
                                res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                                last = res;
                            }
                            res.Tag = "3";

                        }
                        res.FindViewById<TextView>(Resource.Id.title_regionSelecter).Text = item?.ToString() ?? "";
                        return;
                    }
                    else if (this.list.Length == 2)
                    {
                        // With two items, the first entry's text maps to "1" and any other to "0",
                        // checked under "trend_direction".
                        if ((item?.ToString() ?? "") == (this.list[0]?.ToString() ?? ""))
                        {
                            res.Tag = "1";
                            if (selector.IsSeleted("1", "trend_direction"))
                            {
                                res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                                last = res;
                            }
                        }
                        else
                        {
                            res.Tag = "0";
                            if (selector.IsSeleted("0", "trend_direction"))
                            {
                                res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                                last = res;
                            }
                        }
                        res.FindViewById<TextView>(Resource.Id.title_regionSelecter).Text = item?.ToString() ?? "";
                        return;
                    }
                    // Any item that is not one of the typed classes and is not in a list of two or
                    // three is cast to Country. Its code serves as both the row id and the value
                    // checked under "country".
                    var it = (Country)item;
                    if (selector.IsSeleted(it.code, "country"))
                    {
                        res.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = true;
                        last = res;
                    }
                    res.FindViewById<TextView>(Resource.Id.title_regionSelecter).Text = it.title;
                    res.Tag = it.code;
                }
            }

            /// <summary>
            /// Inflates one checkbox row and wraps it in myViewHolderNews, giving this adapter as
            /// its IClickListener.
            /// </summary>
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                View res = LayoutInflater.From(this.context).Inflate(Resource.Layout.selectornews_regionlist_item, parent, false);
                return new myViewHolderNews(res, this);
            }
            /// <summary>
            /// Toggles the tapped row. A checked row is unchecked and its id removed. Otherwise, in
            /// single-choice mode, the previously checked row is unchecked and its id removed
            /// first; then the tapped id is added and the row becomes last. For example, with "1"
            /// checked and "2" tapped, "1" is removed, "2" is added, and last points to the "2"
            /// row.
            /// </summary>
            public void onClick(View view, int position)
            {
                CheckBox flag_regionSelector = view.FindViewById<CheckBox>(Resource.Id.flag_regionSelector);
                if (flag_regionSelector.Checked)
                {
                    flag_regionSelector.Checked = false;
                    // The id comes from the Tag set during binding, and an empty string is used
                    // when the Tag is null.
                    selector.CheckSelector(tag, view.Tag?.ToString() ?? "", false);
                    return;
                }
                if (selector.isUsloview() && last != null && last != view)
                {
                    last.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = false;
                    selector.CheckSelector(tag, last.Tag?.ToString() ?? "", false);
                }
                selector.CheckSelector(tag, view.Tag?.ToString() ?? "", true);
                flag_regionSelector.Checked = true;
                last = view;
            }
        }
    }
}
