/*
 * Holds app-wide static state and helpers that every screen shares: a loading status per feed,
 * saved list positions, filter flags, key strings for feeds, instruments and indicators, and the
 * user settings object. The date helpers turn Unix timestamps into labels by adding the user's
 * offset in minutes from user_Settings.User_uts. They prefix those labels with the today,
 * yesterday and tomorrow strings, which stay null until some caller assigns them. Other helpers
 * resolve drawable ids for symbols and timeframes, filter arrays by case-insensitive substring,
 * and read screen size, dark theme and connectivity. The global alias lets other files name
 * StatusLoading without qualifying it by this class.
 */
global using StatusLoading = bridarex.Manager_Configuration.StatusLoading;
using System;
using System.Net;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Java.Text;
using Newtonsoft.Json;
using bridarex;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Linq;
using Instrument = bridarex.Instrument;
using Android.Content;
using AndroidX.Preference;

namespace bridarex
{
    /// <summary>
    /// Every member is static or const, so values written by one screen are seen by all others for
    /// the life of the process.
    /// </summary>
    class Manager_Configuration
    {
        public enum StatusLoading { start, non_start, loading, complete, runpared }
        public static bool with_like = false;
        public static bool is_euro = false;
        public static bool changeLanguage = false;
        public static bool with_promo_open_block_in_news = true;
        public static bool with_promo_open_block = true;
        public static string sep;
        public static string last_notification_language = "";

        public const short MAX_LOADING_COUNT = 290;
        public static int last_news_position = 0;
        public static int euro_text_hight = 0;
        public static int last_kotirovka_position = 0;
        public static int last_calendar_position = -1;

        public const string VIEWED_FOREX = "ViewedForexNews1";
        public const string VIEWED_VIDEO = "ViewedVideoNews1";
        public const string VIEWED_ANALITIKA = "ViewedAnalitika1";
        public const string VIEWED_FORUM = "ViewedForum1";
        public static bool filter_calendar = false;
        public static bool filter_pattern = false;
        public static bool filter_analitika = false;

        public const string CRYPTO = "CryptoNews";
        public const string FOREX = "ForexNews";
        public const string PHOTO = "PhotoNews";
        public const string TOP = "TopNews";
        public const string FRESH = "FreshNews";
        public const string VIDEO = "VideoNews";
        public const string ANALITIKA = "Analitika";
        public const string FORUM = "Forum";
        public const string RUSSIA = "RussiaNews";
        public const string HUMOR = "Humor";
        public const string PATTERN = "patterns";
        public const string SIGNAL = "signal";
        public const string WATCH = "watch";
        public const string GLOSSARY = "glossary";
        public const string HISTORY_KOTIROVKA = "HistoryKotirovki";
        public const string KOTIROVKI = "kotirovki";
        public const string PAIRS = "pairs_kotirovki";
        public const string ANALITICA_SELECTOR = "selectorAnalitika";
        public const string PATTERN_SELECTOR = "selector";
        public const string SIGNAL_SELECTOR = "selectedsignals";
        public const string INSTRUMENTS = "instruments";
        public const string PROMO = "promo1";
        public const string FUTERS = "futers";
        public const string METALS = "metals";
        public const string AKCII = "akcii";
        public const string KRIPTO = "kripto";
        public const string VALUTI = "valut";
        public const string INDEXES = "indexes";
        public const string REGION = "REGION";

        public const string CURSE = "curse";
        public const string NOINTERNET = "nointernet";
        public const string BADGATEAWAY = "badgateaway";

        public const string ADX = "adx";
        public const string ALLIGATOR = "alligator";
        public const string ATR = "atr";
        public const string AO = "ao";
        public const string CCI = "cci";
        public const string DEMARKER = "demarker";
        public const string DMI = "dmi";
        public const string EMA = "ema";
        public const string ENVELOPE = "envelope";
        public const string MACD = "macd";
        public const string MOMENTUM = "momentum";
        public const string RSI = "rsi";
        public const string RC = "rc";
        public const string SMA = "sma";
        public const string STOCHASTIC = "stochastic";
        public const string UO = "uo";
        public const string WILIAM = "%R";

        /// <summary>
        /// One status per feed or calendar range, all starting at StatusLoading.start; being
        /// static, a status keeps its value when a screen is recreated.
        /// </summary>
        public static StatusLoading status_patterns = StatusLoading.start;
        public static StatusLoading status_newsforex = StatusLoading.start;
        public static StatusLoading status_newsphoto = StatusLoading.start;
        public static StatusLoading status_calendar_soon = StatusLoading.start;
        public static StatusLoading status_calendar_yesterday = StatusLoading.start;
        public static StatusLoading status_calendar_today = StatusLoading.start;
        public static StatusLoading status_calendar_tomorrow = StatusLoading.start;
        public static StatusLoading status_calendar_current_week = StatusLoading.start;

        public static StatusLoading status_calendar_next_week = StatusLoading.start;

        public static StatusLoading status_instmnts = StatusLoading.start;
        public static StatusLoading status_crypto = StatusLoading.start;
        public static StatusLoading status_glossary = StatusLoading.start;
        public static StatusLoading status_pairs = StatusLoading.start;
        public static StatusLoading status_analitics = StatusLoading.start;
        public static StatusLoading status_forum = StatusLoading.start;
        public static StatusLoading status_fresh = StatusLoading.start;
        public static StatusLoading status_signal = StatusLoading.start;
        public static StatusLoading status_top = StatusLoading.start;
        public static StatusLoading status_rates = StatusLoading.start;
        public static StatusLoading status_economyrussia = StatusLoading.start;
        public static StatusLoading status_humor = StatusLoading.start;
        public static StatusLoading status_Video = StatusLoading.start;
        public static StatusLoading status_watch = StatusLoading.start;
        public static StatusLoading status_metals = StatusLoading.start;
        public static StatusLoading status_indexes = StatusLoading.start;
        public static StatusLoading status_futers = StatusLoading.start;
        public static StatusLoading status_kripto = StatusLoading.start;
        public static StatusLoading status_akcii = StatusLoading.start;
        public static StatusLoading status_valut = StatusLoading.start;

        public static float scale = 1f;
        /// <summary>
        /// Created up front, so the date helpers can read User_uts without a null check unless some
        /// caller replaces it with null.
        /// </summary>
        public static User_Settings user_Settings = new User_Settings();

        public const string URL = "https://api.example/";
        public static string brirara_domen = "promo.example";

        /// <summary>
        /// The timeframe's focused or plain icon; an unknown timeframe gives the W1 focused icon.
        /// </summary>
        public static int getImageTimeFrame(string timeframe, bool isFocus)
        {
            if (isFocus)
            {
                // Matching is exact and case-sensitive, so a lower-case "m5" or any timeframe not
                // listed breaks out of the switch to the shared fallback below.
                switch (timeframe)
                {
                    case "M5":
                        return Resource.Drawable.M5_focus;
                    case "M15":
                        return Resource.Drawable.M15_focus;
                    case "M30":
                        return Resource.Drawable.M30_focus;
                    case "H1":
                        return Resource.Drawable.H1_focus;
                    case "H4":
                        return Resource.Drawable.H4_focus;
                    case "D1":
                        return Resource.Drawable.D1_focus;
                    case "W1":
                        return Resource.Drawable.W1_focus;
                    default:
                        break;
                }
            }
            else
            {
                switch (timeframe)
                {
                    case "M5":
                        return Resource.Drawable.M5;
                    case "M15":
                        return Resource.Drawable.M15;
                    case "M30":
                        return Resource.Drawable.M30;
                    case "H1":
                        return Resource.Drawable.H1;
                    case "H4":
                        return Resource.Drawable.H4;
                    case "D1":
                        return Resource.Drawable.D1;
                    case "W1":
                        return Resource.Drawable.W1;
                    default:
                        break;
                }
            }

            return Resource.Drawable.W1_focus;
        }

        /// <summary>
        /// Distinct codes 0 through 7; a new code needs a value not already taken here.
        /// </summary>
        public const byte TYPE_HEADER = 0;
        public const byte TYPE_FOOTER = 1;
        public const byte TYPE_ITEM = 2;
        public const byte TYPE_ERROR = 3;
        public const byte TYPE_LIKE = 4;
        public const byte TYPE_SUB = 5;
        public const byte TYPE_OPEN = 6;
        public const byte TYPE_CRYPTO = 7;

        /// <summary>
        /// Returns the stored referrer only when the partcode flag is set; otherwise the stored
        /// value is ignored and one of four built-in codes is picked, so repeated calls can return
        /// different codes.
        /// </summary>
        public static string getReferrer(ISharedPreferences prefs)
        {
            bool partcode = prefs.GetBoolean("partcode", false);
            string referrer = prefs.GetString("referrer", "");

            if (partcode)
            {
                return referrer;
            }
            else
            {
                string referralCode = "mobmtf";
                Random random = new Random();
                // Next excludes its upper bound, giving 0 to 3, one value per case below, so each
                // of the four codes has an equal chance.
                int randomIndex = random.Next(0, 4);

                switch (randomIndex)
                {
                    case 0:
                        referralCode = "mobmtf";
                        break;
                    case 1:
                        referralCode = "mobfxco";
                        break;
                    case 2:
                        referralCode = "mobfxtwo";
                        break;
                    case 3:
                        referralCode = "mobfxthree";
                        break;
                    default:
                        break;
                }
                return referralCode;
            }
        }

        /// <summary>
        /// Label prefixes for the date helpers; while null, string concatenation treats them as
        /// empty, so a label would start with a bare space.
        /// </summary>
        public static string yestday;
        public static string today;
        public static string tomorrow;
        public static string early;
        public static string yestday_header;
        public static string today_header;
        public static string tomm_header;
        /// <summary>
        /// Keeps items whose name contains the search text, ignoring case by the current culture
        /// and preserving input order. An empty search text matches every item, and a null name or
        /// search text throws NullReferenceException.
        /// </summary>
        public static Glossary[] Search(Glossary[] input, string searchstring)
        {
            List<Glossary> result = new List<Glossary>();
            foreach (Glossary item in input)
            {
                if (item.name.ToLower().Contains(searchstring.ToLower()))
                {
                    result.Add(item);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Same filter as the Glossary overload, applied to country entries by name.
        /// </summary>
        public static bridarex.OpenAcc.CountryNumber[] Search(bridarex.OpenAcc.CountryNumber[] input, string searchstring)
        {
            List<bridarex.OpenAcc.CountryNumber> result = new List<bridarex.OpenAcc.CountryNumber>();
            foreach (bridarex.OpenAcc.CountryNumber item in input)
            {
                if (item.name.ToLower().Contains(searchstring.ToLower()))
                {
                    result.Add(item);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Adds up Top offsets along the parent chain until the parent is the root view, giving the
        /// view's top relative to the root. For example, a view at Top 20 inside a parent at Top
        /// 100 whose own parent is the root yields 120. Every parent below the root is cast to
        /// View.
        /// </summary>
        public static int getRelativeTop(View myView)
        {
            // Compares references, so the recursion stops at the first ancestor whose parent is
            // the same object as RootView.
            if ((IViewParent)myView.Parent == myView.RootView)
                return myView.Top;
            else
                return myView.Top + getRelativeTop((View)myView.Parent);
        }

        /// <summary>
        /// Passing true to ResolveAttribute follows references, so value.Data holds a resolved
        /// color. The refresh spinner then alternates between the theme's primary color and white
        /// on a white circle.
        /// </summary>
        public static void SetColorSwiperefresh(Android.Content.Context context, SwipeRefreshLayout sw)
        {
            TypedValue value = new TypedValue();
            context.Theme.ResolveAttribute(bridarex.Resource.Attribute.colorPrimary, value, true);

            int[] colorRes = { value.Data, Color.White };
            sw.SetColorSchemeColors(colorRes);
            sw.SetProgressBackgroundColorSchemeColor(Color.White);
        }

        public static bool isSystemDarkTheme()
        {
            // Masking with NightMask keeps only the night bits of UiMode; only NightYes counts as
            // dark, so both NightNo and NightUndefined return false.
            int mode = (int)Android.App.Application.Context.Resources.Configuration.UiMode & (int)Android.Content.Res.UiMode.NightMask;

            return (mode == (int)Android.Content.Res.UiMode.NightYes);
        }
        /// <summary>
        /// An item matches when either its description or its symbol contains the search text,
        /// ignoring case; the two tests are joined by ||, so each item is added at most once.
        /// </summary>
        public static bridarex.Instrument[] Search(bridarex.Instrument[] input, string searchstring)
        {
            List<bridarex.Instrument> result = new List<bridarex.Instrument>();
            foreach (bridarex.Instrument item in input)
            {
                if (item.description.ToLower().Contains(searchstring.ToLower()) || item.symbol.ToLower().Contains(searchstring.ToLower()))
                {
                    result.Add(item);
                }
            }

            return result.ToArray();
        }

        public static void setDateCalendar(MyCalendar item, string c)
        {
            // The item's wall-clock time in the user's zone: Unix epoch plus timestamp seconds
            // plus User_uts minutes, used only for the day comparisons and the H:mm text.
            DateTime itemDate = new DateTime(1970, 01, 01).AddSeconds(item.timestamp + Manager_Configuration.user_Settings.User_uts * 60);
            // Java formatters apply the device zone, so the device's raw offset is subtracted
            // first and the user offset in milliseconds is added. For example, with timestamp 0,
            // User_uts 180 and a device offset of two hours, s holds 3,600,000 ms, which formats
            // as 3:00, matching itemDate.
            Java.Sql.Timestamp s = new Java.Sql.Timestamp((long)item.timestamp * 1000L - Java.Util.TimeZone.Default.RawOffset + Manager_Configuration.user_Settings.User_uts * 60000L);

            // c sits inside quotes, so it is printed as literal text between the date and the
            // time; for example, c = "at" gives day, month name, "at", then hour and minute.
            SimpleDateFormat simpleDateFormat = new SimpleDateFormat("d MMMM '" + c + "' H:mm", Java.Util.Locale.Default);
            // The whole calendar date is compared, so only an item from the current date is
            // labelled today.
            if (DateTime.Now.Date == itemDate.Date)
            {
                item.date = today + " " + itemDate.ToString("H:mm", CultureInfo.InvariantCulture);
                simpleDateFormat = new SimpleDateFormat("d MMMM", Java.Util.Locale.Default);
                item.date_long = today_header + ", " + simpleDateFormat.Format(s);

            }
            else if (DateTime.Now.Date == itemDate.AddDays(1).Date)
            {
                item.date = yestday + " " + itemDate.ToString("H:mm", CultureInfo.InvariantCulture);
                simpleDateFormat = new SimpleDateFormat("d MMMM", Java.Util.Locale.Default);
                item.date_long = yestday_header + ", " + simpleDateFormat.Format(s);

            }
            else if (DateTime.Now.Date == itemDate.AddDays(-1).Date)
            {
                item.date = tomorrow + " " + itemDate.ToString("H:mm", CultureInfo.InvariantCulture);
                simpleDateFormat = new SimpleDateFormat("d MMMM", Java.Util.Locale.Default);
                item.date_long = tomm_header + ", " + simpleDateFormat.Format(s);

            }
            else
            {
                // Any other day gets the full pattern with c in date, and the weekday form in
                // date_long.
                item.date = simpleDateFormat.Format(s);
                simpleDateFormat = new SimpleDateFormat("EEEE, d MMMM", Java.Util.Locale.Default);
                item.date_long = simpleDateFormat.Format(s);
            }

            // The flag is only ever set to true here, never cleared, so an item that passed
            // through once stays marked.
            if (itemDate < DateTime.Now)
            {
                item.islost = true;
            }
        }


        /// <summary>
        /// Returns two drawable ids for a symbol plus the symbol itself. For a plain pair, the ids
        /// are the base and quote flags. For a single-flag symbol, the second id is the currency
        /// flag or 0. Index symbols get -1 as the second id.
        /// </summary>
        public static (int, int, string) SetFlag(string originalSymbol, string s2e, Context context, string currency = "")
        {
            try
            {
                // The lazy group captures everything before the first dot, so "EURUSD.m" becomes
                // "EURUSD"; a symbol with no dot is used unchanged.
                string pattern = @"^(.*?)\..*";
                Regex regex = new Regex(pattern);
                Match match = regex.Match(originalSymbol);
                string targetString = match.Success ? match.Groups[1].Value : originalSymbol;

                // Both the pattern and the target are lowercased, so matching ignores case;
                // because "#" is in the pattern, any symbol containing # skips the pair split.
                regex = new Regex(@"GOLD|SILVER|XAUUSD|XPDUSD|#|bitcoin|btc|ethereum|EURUSDmonth|EURUSDweek".ToLower());
                bool isContain = false;

                if (s2e != null)
                {
                    string lowerTitle = s2e.ToLower();
                    // Set when the title contains " usd" while the symbol itself does not, which
                    // also sends the symbol to the single-flag path.
                    isContain = lowerTitle.Contains(" usd") && !originalSymbol.ToLower().Contains("usd");
                }

                // Only symbols with no excluded word, no digit and no such title take the pair
                // split.
                if (!regex.IsMatch(targetString.ToLower()) && !isContain && !Regex.IsMatch(targetString, @"\d"))
                    try
                    {
                        targetString = targetString.Replace("Dx", "D");
                        // The last three characters form the quote flag and the rest the base
                        // flag; for example, "EURUSD" looks up "eur" and "usd". A symbol shorter
                        // than three characters makes Substring throw, and the catch below sends
                        // it to the single-flag lookup.
                        string firstString = targetString.Substring(0, targetString.Length - 3);
                        string secondString = targetString.Substring(targetString.Length - 3, 3);
                        firstString = firstString == "LINK" ? "LNK" : firstString;
                        firstString = firstString == "#NOK" ? "anok" : firstString;
                        int firstId = context.Resources.GetIdentifier(firstString.ToLower(), "drawable", context.PackageName);

                        // Only the first id falls back to nul; a missing quote flag is returned as
                        // 0.
                        if (firstId == 0)
                        {
                            firstId = Resource.Drawable.nul;
                        }

                        int secondId = context.Resources.GetIdentifier(secondString.ToLower(), "drawable", context.PackageName);
                        return (firstId, secondId, originalSymbol);
                    }
                    catch (ArgumentOutOfRangeException)
                    { }

                // The single-flag lookup drops "#" and lowercases the name before searching the
                // package's drawables.
                int flagId = context.Resources.GetIdentifier(targetString.Replace("#", "").ToLower(), "drawable", context.PackageName);

                // A symbol with digits and no flag of its own falls back to its first two
                // characters plus "_ALL"; for example, "US30" tries "us_all".
                if (flagId == 0 && Regex.IsMatch(targetString, @"\d"))
                {
                    flagId = context.Resources.GetIdentifier((targetString.Replace("#", "").Substring(0, 2) + "_ALL").ToLower(), "drawable", context.PackageName);
                }
                else
                {
                    // This branch runs when a flag was found or the symbol has no digit; a
                    // matching index name returns -1 as the second id so callers can tell it apart
                    // from 0.
                    regex = new Regex(@"dax|dj30|jp225|uk100|nasda|spx|aus2|f40|n25|stoxx|swi2|es3|hk50|usdx|indu|smi|ndx|spain|aex|ital|n225|hsi|france|asx|vix|ftse".ToLower());

                    if (regex.IsMatch(targetString.ToLower()))
                    {
                        return (flagId == 0 ? Resource.Drawable.nul : flagId, -1, originalSymbol);
                    }
                }

                // The currency flag is looked up only for a non-empty currency; otherwise the
                // second id is 0.
                int currencyId = currency != null && currency != "" ? context.Resources.GetIdentifier(currency.Replace("#", "").ToLower(), "drawable", context.PackageName) : 0;
                return (flagId == 0 ? Resource.Drawable.nul : flagId, currencyId, originalSymbol);
            }
            catch (Java.Lang.NullPointerException)
            {
                return (Resource.Drawable.nul, Resource.Drawable.usd, originalSymbol);
            }
        }

        /// <summary>
        /// Labels a Unix timestamp, shifted by the user offset, as today or yesterday with an H:mm
        /// time; otherwise it formats the full date with c between date and time. Unlike
        /// setDateCalendar, it has no tomorrow label.
        /// </summary>
        public static string setDate(int timeshtamp, string c)
        {
            DateTime dt = new DateTime(1970, 01, 01);

            dt = dt.AddSeconds(timeshtamp);
            DateTime dt2 = dt.AddMinutes(Manager_Configuration.user_Settings.User_uts);

            dt = DateTime.Now;
            // Today means the same day of the month and the same month as now.
            if (dt.Day == dt2.Day && DateTime.Now.Month == dt2.Month)
            {
                return today + " " + dt2.ToString("H:mm", CultureInfo.InvariantCulture);
            }

            dt = DateTime.Now;
            // The first clause covers yesterday within one month. The second covers a month
            // boundary, where now is the day after dt2, less than two days apart, and the month
            // differs by 1, or by -11 from December to January. For example, dt2 on the 31st at
            // 23:00 with now on the 1st of the next month matches the second clause.
            if ((dt.Day == dt2.Day + 1 && DateTime.Now.Month == dt2.Month) ||
                (DateTime.Now.Day == dt2.AddDays(1).Day && (DateTime.Now - dt2).Days < 2 && ((DateTime.Now.Month - dt2.Month == 1) || ((DateTime.Now.Month - dt2.Month == -11)))))
            {
                return yestday + " " + dt2.ToString("H:mm", CultureInfo.InvariantCulture);
            }

            SimpleDateFormat simpleDateFormat = new SimpleDateFormat("d MMMM '" + c + "' H:mm", Java.Util.Locale.Default);
            // The 1000L literal widens the int timestamp to long before multiplying, so the
            // milliseconds cannot overflow int. The device-offset adjustment is the same as in
            // setDateCalendar.
            Java.Sql.Timestamp s = new Java.Sql.Timestamp(timeshtamp * 1000L - Java.Util.TimeZone.Default.RawOffset + Manager_Configuration.user_Settings.User_uts * 60000L);

            return simpleDateFormat.Format(s);
        }

        /// <summary>
        /// Same today and yesterday rules as the overload above; only the fallback pattern comes
        /// from format.
        /// </summary>
        public static string setDate(int timeshtamp, string format, string c)
        {
            DateTime dt = new DateTime(1970, 01, 01);

            dt = dt.AddSeconds(timeshtamp);
            DateTime dt2 = dt.AddMinutes(Manager_Configuration.user_Settings.User_uts);

            dt = DateTime.Now;
            if (dt.Day == dt2.Day && DateTime.Now.Month == dt2.Month)
            {
                return today + " " + dt2.ToString("H:mm", CultureInfo.InvariantCulture);
            }

            dt = DateTime.Now;
            if ((dt.Day == dt2.Day + 1 && DateTime.Now.Month == dt2.Month) ||
                (DateTime.Now.Day == dt2.AddDays(1).Day && (DateTime.Now - dt2).Days < 2 && ((DateTime.Now.Month - dt2.Month == 1) || ((DateTime.Now.Month - dt2.Month == -11)))))
            {
                return yestday + " " + dt2.ToString("H:mm", CultureInfo.InvariantCulture);
            }

            SimpleDateFormat simpleDateFormat = new SimpleDateFormat(format, Java.Util.Locale.Default);
            Java.Sql.Timestamp s = new Java.Sql.Timestamp(timeshtamp * 1000L - Java.Util.TimeZone.Default.RawOffset + Manager_Configuration.user_Settings.User_uts * 60000L);

            return simpleDateFormat.Format(s);
        }

        /// <summary>
        /// Four decimals when the absolute value is at most 9, two above that. For example, 1.23456
        /// gives "1.2346" and 12.3456 gives "12.35"; exactly 9 still gets four. The decimal
        /// separator follows the current culture.
        /// </summary>
        public static string getFormatString(double chars)
        {
            string str = "{0:0.0000}";

            if (Math.Abs(chars) > 9)
            {
                str = "{0:0.00}";
            }

            return string.Format(str, chars);
        }

        public static int getScreenWidth(Android.App.Activity activity)
        {
            int layout_width;
            try
            {
                // From API 30 the width is the window bounds minus the left and right system-bar
                // insets; ignoring visibility means hidden bars are still subtracted.
                if ((int)Build.VERSION.SdkInt >= 30)
                {
                    WindowMetrics windowMetrics = activity.WindowManager.CurrentWindowMetrics;
                    Android.Graphics.Insets insetsCompat = windowMetrics.WindowInsets.GetInsetsIgnoringVisibility(WindowInsets.Type.SystemBars());
                    layout_width = windowMetrics.Bounds.Width() - insetsCompat.Left - insetsCompat.Right;
                }
                else
                {
                    Android.Util.DisplayMetrics displayMetrics = new Android.Util.DisplayMetrics();
                    activity.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
                    layout_width = displayMetrics.WidthPixels;

                }
            }
            catch (Exception)
            {
                // Any failure yields a fixed width of 700 pixels, so callers always get a number.
                layout_width = 700;
            }
            return layout_width;
        }

        /// <summary>
        /// Same API split as getScreenWidth but subtracting the top and bottom insets; there is no
        /// catch here, so errors reach the caller.
        /// </summary>
        public static int getScreenHeight(Android.App.Activity activity)
        {
            if ((int)Build.VERSION.SdkInt >= 30)
            {
                WindowMetrics windowMetrics = activity.WindowManager.CurrentWindowMetrics;
                Android.Graphics.Insets insets = windowMetrics.WindowInsets.GetInsetsIgnoringVisibility(WindowInsets.Type.SystemBars());
                return windowMetrics.Bounds.Height() - insets.Top - insets.Bottom;
            }
            else
            {
                Android.Util.DisplayMetrics displayMetrics = new Android.Util.DisplayMetrics();
                activity.WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
                return displayMetrics.HeightPixels;
            }
        }

        public static bool isInternetAvailable(Android.Content.Context context)
        {
            try
            {
                // The as cast leaves cm null if the service is not a ConnectivityManager; the
                // resulting NullReferenceException is caught below and reported as no connection.
                Android.Net.ConnectivityManager cm = context.GetSystemService(Android.Content.Context.ConnectivityService) as Android.Net.ConnectivityManager;
                if ((int)Build.VERSION.SdkInt >= 23)
                {
                    Android.Net.Network activeNetwork = cm.ActiveNetwork;
                    if (activeNetwork == null)
                    {
                        return false;
                    }
                    else
                    {
                        Android.Net.NetworkCapabilities capabilities = cm.GetNetworkCapabilities(activeNetwork);
                        if (capabilities == null)
                        {
                            return false;
                        }
                        // Any one of cellular, Wi-Fi, Ethernet or VPN counts as online; an active
                        // network with only other transports falls through to false. True means
                        // such a network is active, not that a server has answered.
                        if (capabilities.HasTransport(Android.Net.TransportType.Cellular))
                        {
                            return true;
                        }
                        if (capabilities.HasTransport(Android.Net.TransportType.Wifi))
                        {
                            return true;
                        }
                        if (capabilities.HasTransport(Android.Net.TransportType.Ethernet))
                        {
                            return true;
                        }
                        if (capabilities.HasTransport(Android.Net.TransportType.Vpn))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // Before API 23, the deprecated ActiveNetworkInfo is checked for a connected
                    // state instead.
                    return cm.ActiveNetworkInfo != null && cm.ActiveNetworkInfo.IsConnected;
                }
            }
            catch (NullReferenceException)
            {
            }

            return false;
        }
    }
}
