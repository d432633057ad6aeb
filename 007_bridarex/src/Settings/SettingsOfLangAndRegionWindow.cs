/*
 * Shows and edits the user's language, UTC offset and region settings. initView fills the screen
 * from Manager_Configuration.user_Settings and wires the click handlers. The language and UTC rows
 * open FilterForLanguageSetting, whose choice comes back through OnActivityResult; the
 * automatic-offset switch is handled in place. Every change writes the whole settings object as
 * JSON to the default shared preferences under "settings" and sets the Manager_Configuration
 * loading statuses back to start. A language change also clears stored filters and subscriptions,
 * updates the locale, re-inflates the layout and runs initView again, while getRegion fetches the
 * region in the background.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views.InputMethods;
using Android.Views;
using Android.Widget;
using AndroidX.Activity;
using AndroidX.AppCompat.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Firebase.Messaging;
using bridarex.Settings;
using Java.Lang;
using Java.Net;
using Java.Util;
using Java.Util.Concurrent;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using RestSharp.Authenticators;
using Android.Graphics;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Linq;

namespace bridarex.Settings
{
    [Activity(ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.Keyboard, Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = global::Android.Content.PM.LaunchMode.Standard)]
    public class SettingsOfLangAndRegionWindow : SwipeDismissBaseActivity
    {
        /// <summary>
        /// Counts taps on the region text. The counter is a byte, so it wraps from 255 back to 0,
        /// and the fifth-tap branch in getRegion can fire again on a later pass.
        /// </summary>
        byte euro_simulation = 0;
        byte reefferer_simulation = 0;
        /// <summary>
        /// Returns Result.Ok with an empty intent. It clears HomeWindow.block_open_view_activity
        /// and calls ChangeSwipeControl(false, null) before finishing, so that both are undone on
        /// every exit path.
        /// </summary>
        public override void CloseActivity()
        {
            Intent returnIntent = new Intent();
            SetResult(Result.Ok, returnIntent);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            this.Finish();
        }
        /// <summary>
        /// Back goes through CloseActivity so that it gets the same result and flag reset as the
        /// other exits.
        /// </summary>
        public override void OnBackPressed()
        {
            CloseActivity();
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The stored theme is applied only when it differs from the dark style. It is set
            // before base.OnCreate and SetContentView so that the layout inflates with it.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.style_view_activity_dark)
                SetTheme(Manager_Configuration.user_Settings.tema);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout._SetPropertyAppActivity);


            initView();
        }

        /// <summary>
        /// Called once from OnCreate and again after a language change. Each call looks up views in
        /// the current layout and attaches fresh handlers to them.
        /// </summary>
        void initView()
        {
            // getRegion is async void, so it returns at its first await and the rest of initView
            // runs while the lookup continues.
            getRegion();
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);

            string utc_s = "";
            // Turns the offset in minutes into the displayed text; C# integer division truncates
            // toward zero. For example, 330 gives e1 5 and e2 30, which shows as "+5:30"; -330
            // gives -5 and -30, and e2 is made positive so it shows as "-5:30"; 180 shows "+3";
            // and 0 shows "0" with no sign.
            var e1 = Manager_Configuration.user_Settings.User_uts / 60;
            var e2 = Manager_Configuration.user_Settings.User_uts % 60;

            if (e2 == 0)
            {
                utc_s = Manager_Configuration.user_Settings.User_uts > 0 ? "+" + e1.ToString() : e1.ToString();
            }
            else
            {
                e2 = e2 > 0 ? e2 : e2 * -1;
                utc_s = Manager_Configuration.user_Settings.User_uts > 0 ? "+" + e1.ToString() + ":" + e2.ToString() : e1.ToString() + ":" + e2.ToString();
            }

            FindViewById<TextView>(Resource.Id._window_settings_lang_region_static_propety_UTC_text).Text = utc_s;

            // Finds the first entry of choice_languages_setting that occurs inside the saved
            // language string; Contains is a substring test, so the order of the array decides
            // ties. When nothing matches, the loop runs past the end and the index is reset to 0.
            // The index then reads the parallel choice_languages array of display names.
            string[] lang_list = Resources.GetStringArray(Resource.Array.choice_languages_setting);
            sbyte index_local = 0;
            ChangeSwipeControl(true, FindViewById(Resource.Id._window_settings_lang_region_language));
            foreach (var elem in lang_list)
            {
                if (Manager_Configuration.user_Settings.language.Contains(elem))
                {
                    break;
                }
                index_local++;
            }
            if (index_local >= lang_list.Length)
            {
                index_local = 0;
            }

            var lang_names = Resources.GetStringArray(Resource.Array.choice_languages);
            FindViewById<TextView>(Resource.Id._window_settings_lang_region_static_propety_language_text).Text = lang_names[index_local];
            FindViewById<SwitchCompat>(Resource.Id._window_settings_rb_RegionZone).Checked = Manager_Configuration.user_Settings.avtoutc;



            // When the automatic offset is on, the manual UTC row is dimmed to 0.16. Its click
            // handler opens the picker only when Alpha is exactly 1, so this alpha value also
            // works as the row's enabled flag.
            if (Manager_Configuration.user_Settings.avtoutc)
            {
                FindViewById(Resource.Id._window_settings_lang_region_utc_layout).Alpha = 0.16f;
            }

            // The clicked view is the layout that holds the switch, so the switch is found among
            // its children and its state is flipped by hand. prefs is the one captured when
            // initView ran.
            FindViewById(Resource.Id._window_settings_lang_region_layout_checkbox).Click += (s, e) =>
            {

                (s as View).FindViewById<SwitchCompat>(Resource.Id._window_settings_rb_RegionZone).Checked = !(s as View).FindViewById<SwitchCompat>(Resource.Id._window_settings_rb_RegionZone).Checked;
                Manager_Configuration.user_Settings.avtoutc = (s as View).FindViewById<SwitchCompat>(Resource.Id._window_settings_rb_RegionZone).Checked;
                ISharedPreferencesEditor editor = prefs.Edit();
                // Turning the switch on reads the device's local offset at the current moment, so
                // daylight saving in effect now is included, and formats it the same way as above.
                // Turning it off keeps the last offset and only re-enables the manual row.
                if (Manager_Configuration.user_Settings.avtoutc)
                {
                    FindViewById(Resource.Id._window_settings_lang_region_utc_layout).Alpha = 0.16f;

                    var taymz = TimeZoneInfo.Local;
                    var TCS_Time = DateTime.Now;
                    Manager_Configuration.user_Settings.User_uts = (int)taymz.GetUtcOffset(TCS_Time).TotalMinutes;
                    e1 = Manager_Configuration.user_Settings.User_uts / 60;
                    e2 = Manager_Configuration.user_Settings.User_uts % 60;
                    if (e2 == 0)
                    {
                        utc_s = Manager_Configuration.user_Settings.User_uts > 0 ? "+" + e1.ToString() : e1.ToString();
                    }
                    else
                    {
                        e2 = e2 > 0 ? e2 : e2 * -1;
                        utc_s = Manager_Configuration.user_Settings.User_uts > 0 ? "+" + e1.ToString() + ":" + e2.ToString() : e1.ToString() + ":" + e2.ToString();
                    }

                    FindViewById<TextView>(Resource.Id._window_settings_lang_region_static_propety_UTC_text).Text = utc_s;
                }
                else
                {
                    FindViewById(Resource.Id._window_settings_lang_region_utc_layout).Alpha = 1;
                }

                // The full settings object is saved as JSON. Resetting "countenter" and
                // "countryCountLoaded" to 0 together with every status below set to start makes
                // the content sections load again with the new offset.
                editor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
                editor.PutInt("countenter", 0);
                editor.PutInt("countryCountLoaded", 0);
                editor.Apply();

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
                Manager_Configuration.status_crypto = StatusLoading.start;
                Manager_Configuration.status_rates = StatusLoading.start;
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
                Manager_Configuration.status_indexes = StatusLoading.start;
                Manager_Configuration.status_futers = StatusLoading.start;
                Manager_Configuration.status_kripto = StatusLoading.start;
                Manager_Configuration.status_akcii = StatusLoading.start;
                Manager_Configuration.status_valut = StatusLoading.start;

            };

            // Opens the picker only while the row is not dimmed. The row's own view Id goes in
            // "type" and the current offset text goes in "utc". The language row also uses request
            // code 11, so OnActivityResult tells the two apart by which extra comes back.
            FindViewById(Resource.Id._window_settings_lang_region_utc_layout).Click += (s, e) =>
            {
                if ((s as View).Alpha == 1)
                {
                    // Set before the launch; CloseActivity and the delayed post below clear it
                    // again.
                    HomeWindow.block_open_view_activity = true;


                    Intent makePersonalResult = new Intent(this, typeof(FilterForLanguageSetting));
                    makePersonalResult.PutExtra("type", (s as View).Id);
                    makePersonalResult.PutExtra("utc", FindViewById<TextView>(Resource.Id._window_settings_lang_region_static_propety_UTC_text).Text);
                    StartActivityForResult(makePersonalResult, 11);
                    OverridePendingTransition(Resource.Animation.Blinking_Animations_inbot, 0);
                }
            };

            FindViewById(Resource.Id._window_settings_lang_region_language).Click += (s, e) =>
            {


                // The same launch pattern as the UTC row, but it passes the shown language name
                // under "lang".
                if ((s as View).Alpha == 1f)
                {
                    HomeWindow.block_open_view_activity = true;


                    Intent makePersonalResult = new Intent(this, typeof(FilterForLanguageSetting));
                    makePersonalResult.PutExtra("type", (s as View).Id);
                    makePersonalResult.PutExtra("lang", FindViewById<TextView>(Resource.Id._window_settings_lang_region_static_propety_language_text).Text);
                    StartActivityForResult(makePersonalResult, 11);
                    OverridePendingTransition(Resource.Animation.Blinking_Animations_inbot, 0);
                }




            };

            // Clears HomeWindow.block_open_view_activity 200 ms after the views are set up.
            FindViewById(Resource.Id._window_settings_lang_region_language).PostDelayed(() =>
            {
                HomeWindow.block_open_view_activity = false;
            }, 200);


        }


        /// <summary>
        /// resultCode is not checked; only a non-null data intent is acted on. "utc" is tested
        /// first, so if both extras were present only the offset would be applied.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (data != null)
            {
                if (data.GetStringExtra("utc") != null)
                {
                    string qw = (string)data.GetStringExtra("utc");
                    FindViewById<TextView>(Resource.Id._window_settings_lang_region_static_propety_UTC_text).Text = qw;

                    // Parses the picked text back into minutes. The sign comes from any "-" in the
                    // text and is applied to both hours and minutes. For example, "-3:30" splits
                    // into "-3" and "30", the regex leaves "3", and the result is -180 - 30 =
                    // -210. "+3" has no colon and becomes 3 * 60 = 180, and "-3" parses to -3,
                    // giving -180.
                    var qwe = ((string)data.GetStringExtra("utc")).Split(":");
                    int sign = 1;
                    if (qw.Contains("-"))
                    {
                        sign = -1;
                    }
                    if (qwe.Length == 2)
                    {

                        Manager_Configuration.user_Settings.User_uts = short.Parse(Regex.Replace(qwe[0], @"\D", "")) * sign * 60 + short.Parse(qwe[1]) * sign;
                    }
                    else
                    {
                        Manager_Configuration.user_Settings.User_uts = short.Parse(qw.Replace("+", "")) * 60;
                    }

                    // Saves and resets exactly as the automatic-offset toggle does, so that
                    // content reloads with the new offset.
                    ISharedPreferences preferences1 = PreferenceManager.GetDefaultSharedPreferences(BaseContext);
                    ISharedPreferencesEditor editor = preferences1.Edit();
                    editor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
                    editor.PutInt("countenter", 0);
                    editor.PutInt("countryCountLoaded", 0);
                    editor.Apply();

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
                    Manager_Configuration.status_crypto = StatusLoading.start;
                    Manager_Configuration.status_rates = StatusLoading.start;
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
                    Manager_Configuration.status_indexes = StatusLoading.start;
                    Manager_Configuration.status_futers = StatusLoading.start;
                    Manager_Configuration.status_kripto = StatusLoading.start;
                    Manager_Configuration.status_akcii = StatusLoading.start;
                    Manager_Configuration.status_valut = StatusLoading.start;
                }
                else if (data.GetStringExtra("lang") != null)
                {

                    string ql = (string)data.GetStringExtra("lang");
                    // Compares the returned display name exactly and maps it to the language code
                    // stored in the settings. Any name not listed falls back to "en".
                    switch (ql)
                    {
                        case "Český":
                            Manager_Configuration.user_Settings.language = "cz";
                            break;
                        case "Русский":
                            Manager_Configuration.user_Settings.language = "ru";
                            break;
                        case "English":
                            Manager_Configuration.user_Settings.language = "en";
                            break;
                        case "Indonesia":
                            Manager_Configuration.user_Settings.language = "id";
                            break;
                        case "Bahasa Melayu":
                            Manager_Configuration.user_Settings.language = "ms";
                            break;
                        case "Español":
                            Manager_Configuration.user_Settings.language = "sp";
                            break;
                        case "Français":
                            Manager_Configuration.user_Settings.language = "fr";
                            break;
                        case "Português":
                            Manager_Configuration.user_Settings.language = "pt";
                            break;
                        case "Italiano":
                            Manager_Configuration.user_Settings.language = "it";
                            break;
                        case "Български":
                            Manager_Configuration.user_Settings.language = "bg";
                            break;
                        case "भारतीय भाषा":
                            Manager_Configuration.user_Settings.language = "in";
                            break;
                        case "বাংলা":
                            Manager_Configuration.user_Settings.language = "bd";
                            break;
                        case "Polski":
                            Manager_Configuration.user_Settings.language = "pl";
                            break;
                        case "Slovenský":
                            Manager_Configuration.user_Settings.language = "sk";
                            break;
                        default:
                            Manager_Configuration.user_Settings.language = "en";
                            break;
                    }

                    ISharedPreferences preferences1 = PreferenceManager.GetDefaultSharedPreferences(BaseContext);
                    ISharedPreferencesEditor editor = preferences1.Edit();
                    // Besides saving the new language, this clears the stored selectors, the
                    // calendar filter sets and the promo state, and sets "euro" to false.
                    // isfirstloading is set so that later loading treats the next start as a first
                    // one.
                    editor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
                    editor.PutString("selector", "");
                    editor.PutStringSet("FilterCalendar_imp", new string[] { });
                    editor.PutStringSet("FilterCalendar_country", new string[] { });
                    editor.PutString("promo1", "");
                    editor.PutBoolean("euro", false);
                    var my_langs = Resources.GetStringArray(Resource.Array.timezone_name);
                    // Resets one "countentercurse" counter per entry in the timezone_name array,
                    // with keys suffixed 0, 1, 2 and so on.
                    for (byte j = 0; j < my_langs.Length; j++)
                    {
                        editor.PutInt("countentercurse" + j, 0);
                    }
                    editor.PutString("selectorAnalitika", "");
                    editor.PutInt("countenterAnalitika", 0);

                    editor.PutInt("countenterglossary", 0);
                    editor.PutInt("domen_main", 0);
                    editor.PutInt("countenter", 0);
                    editor.PutInt("countryCountLoaded", 0);
                    editor.PutInt("countentpromo1", 0);
                    editor.PutBoolean("isfirstloading", true);
                    editor.Apply();
                    Manager_Configuration.changeLanguage = true;
                    // ReloadFilters is not awaited and RefreshSubscribe runs right away on this
                    // thread.
                    ReloadFilters();
                    RefreshSubscribe();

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
                    Manager_Configuration.status_crypto = StatusLoading.start;
                    Manager_Configuration.status_rates = StatusLoading.start;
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
                    Manager_Configuration.status_indexes = StatusLoading.start;
                    Manager_Configuration.status_futers = StatusLoading.start;
                    Manager_Configuration.status_kripto = StatusLoading.start;
                    Manager_Configuration.status_akcii = StatusLoading.start;
                    Manager_Configuration.status_valut = StatusLoading.start;
                    // Marks the locale change on the base activity and updates it. The layout is
                    // then inflated again and initView re-run, so all texts and handlers belong to
                    // the new views and the region lookup starts again.
                    SwipeDismissBaseActivity.isChangeLocale = true;
                    UpdateLocale();
                    SetContentView(Resource.Layout._SetPropertyAppActivity);
                    initView();
                }


            }
        }
        /// <summary>
        /// Runs DownLoadService.ReloadFiltersAnalitika on a thread-pool thread; callers do not wait
        /// for it to finish.
        /// </summary>
        async void ReloadFilters()
        {
            await Task.Run(() =>
            {

                DownLoadService.ReloadFiltersAnalitika(this);
            });
        }
        /// <summary>
        /// Reads the stored push token, with an empty default. It then empties every stored
        /// subscription (sets to empty, strings to "" and the "all" flags to false) and passes the
        /// token to HomeWindow.ChangeLanguageForSubscribe with a JSON array of five content
        /// entries, each with empty params.
        /// </summary>
        void RefreshSubscribe()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(BaseContext);
            string tk = prefs.GetString("pushtoken", "");
            ISharedPreferences mainPref = PreferenceManager.GetDefaultSharedPreferences(this);
            ISharedPreferencesEditor ed1 = mainPref.Edit();
            ed1.PutStringSet("subscribe_signal", new string[] { });
            ed1.PutStringSet("subscribe_news", new string[] { });
            ed1.PutString("subscribe_analitika", "");
            ed1.PutString("subscribe_calendar", "");
            ed1.PutString("subscribe_pattern", "");
            ed1.PutBoolean("subscribe_analitikaall", false);
            ed1.PutBoolean("subscribe_calendarall", false);
            ed1.PutBoolean("subscribe_patternall", false);
            ed1.PutBoolean("subscribe_signalall", false);
            ed1.Apply();
            HomeWindow.ChangeLanguageForSubscribe(tk, "[{\"content\":\"patterns\",\"params\":{}}, {\"content\":\"analysis\",\"params\":{}},{\"content\":\"economic-calendar\",\"params\":{}},{\"content\":\"news\",\"params\":{}},{\"content\":\"signals\",\"params\":{}}]", this);
        }


        /// <summary>
        /// Starts from the cached "REGION" value, so a failed lookup still shows the last saved
        /// region.
        /// </summary>
        async void getRegion()
        {
            ISharedPreferences mainPref = PreferenceManager.GetDefaultSharedPreferences(this);
            ISharedPreferencesEditor editor = mainPref.Edit();
            string re = mainPref.GetString("REGION", "");

            await Task.Run(() =>

            {
                bool isOk = false;
                sbyte syData = 0;
                MT5Request Js = new MT5Request();
                string jso = "";
                // Makes at most two requests, because syData counts failures and the loop stops
                // when it reaches 2. A reply counts as valid only if its text contains
                // "continent_code"; its "name" value, or "" when that is absent, replaces the
                // region and is cached.
                while (!isOk)
                {
                    if (syData >= 2)
                    {
                        break;
                    }
                    jso = "";
                    jso = Js.GetSyncMT5Request(this, "https://api.region-lookup.example/show-my-region?_format=json", "result");
                    if (jso.Contains("continent_code"))
                    {
                        isOk = true;
                        JObject rss2 = JObject.Parse(jso);
                        re = rss2["name"]?.ToString() ?? "";
                        editor.PutString("REGION", re);
                        editor.Apply();
                    }
                    else
                    {
                        
                        syData++;
                    }
                };
                isOk = false;
            });

            // Code after the await updates views on the UI thread. An empty region is shown as
            // "-". If the view is not found, the resulting NullReferenceException is swallowed and
            // the text stays unset.
            try
            {
                if (re == "") re = "-";
                FindViewById<TextView>(Resource.Id._window_settings_lang_region_static_propety_region_text).Text = re;
                // A new handler is attached each time getRegion runs, but all of them share the
                // euro_simulation field.
                FindViewById<TextView>(Resource.Id._window_settings_lang_region_static_propety_region_text).Click += delegate { euro_simulation++;
                    // On the fifth tap, a custom toast is shown and "eurosimulation" is set to 1
                    // in the default preferences.
                    if (euro_simulation == 5)
                    {
                        View view5 = LayoutInflater.From(this).Inflate(Resource.Layout._AlertPopupBaseMessageView, null, false);
                        view5.FindViewById<TextView>(Resource.Id.text_message).Text = "euro activate for 2 times";
                        Toast toast = new Toast(this);
                        toast.SetGravity(GravityFlags.Bottom, 0, 80);
                        toast.Duration = ToastLength.Long;
                        toast.View = view5;
                        toast.Show();
                        editor.PutInt("eurosimulation", 1);
                        editor.Apply();
                    }

                };




            }
            catch (NullReferenceException)
            {

            }
        }
    }
}
