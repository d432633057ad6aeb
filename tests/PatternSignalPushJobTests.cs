// The pattern, signal and push jobs, run from HomeWindow with the backend replacement,
// then the rules they rest on. Patterns: stubs/backend/data/patterns.json, newest first (ago 25, 110, 260, 520, 1440 min).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Android.App;
using AndroidX.Preference;
using Bumptech.Glide;
using bridarex;
using Device;
using Firebase.Messaging;
using MikePhil.Charting.Charts;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class PatternSignalPushJobTests
    {
        static readonly string[] AllPatterns = { "Bullish triangle breakout", "Gold bull flag", "Double top under 152", "Head and shoulders on the daily chart", "Descending triangle" };

        /// <summary>A fresh device and a fresh process: the pattern and signal lists load again instead of reusing the last test's.</summary>
        static Activity Start()
        {
            Manager_Configuration.status_patterns = Manager_Configuration.status_signal = Manager_Configuration.StatusLoading.start;
            FragmentPattern.list = null;
            FragmentSignals.list = null;
            Manager_Configuration.filter_pattern = false;
            return Screen.Start();
        }

        static JToken Backend(string url) => JObject.Parse(new HttpClient().GetStringAsync(url).Result)["result"];

        static string Post(string url, string token) => new HttpClient().PostAsync(url,
            new FormUrlEncodedContent(new Dictionary<string, string> { { "token", token }, { "params", "[]" } })).Result.Content.ReadAsStringAsync().Result;

        [Fact]
        public void PatternsListTheBackendsPatternsARowOpensItsImageAndTheFilterNarrowsTheList()
        {
            Start();
            Phone.Tap("navigation_pattern");
            Assert.Equal(AllPatterns, Screen.Texts("title"));
            Assert.Equal(new[] { "EURUSD", "GOLD", "USDJPY", "GBPUSD", "#Bitcoin" }, Screen.Texts("instrument"));
            Assert.Equal(new[] { "Buy", "Buy", "Sell", "Sell", "Sell" }, Screen.Texts("type").Take(5));

            Phone.Tap("title:1");
            var image = Assert.IsType<FullScreenImageView>(Host.TopActivity).FindViewById<XamarinAndroidPhotoViewer.PhotoView>(Resource.Id.PhotoView);
            Assert.Equal("https://www.ifxdb.com/images/patterns/2002.png", Glide.SourceOf(image));
            Phone.Tap("back");

            // Filter: figure Triangle (page 0, third row), direction Down (page 4, first row) → the one falling triangle.
            Phone.Tap("patterns");
            Assert.IsType<FilterForPatterns>(Host.TopActivity);
            Assert.Equal(new[] { "Head and Shoulders", "Double Top", "Triangle", "Flag" }, Screen.Texts("title_regionSelecter"));
            Phone.Tap("title_regionSelecter:2");
            Phone.Tap("victory_tablayout/4");
            Phone.Tap("title_regionSelecter:0");
            Phone.Tap("back");
            Assert.IsType<HomeWindow>(Host.TopActivity);
            Assert.Equal(new[] { "Descending triangle" }, Screen.Texts("title"));
            Assert.True(Manager_Configuration.filter_pattern);
        }

        [Fact]
        public void SignalsShowTheBackendsSignalsTheFilterDropsAPairAndARowOpensItsChart()
        {
            Start();
            Phone.Tap("navigation_pattern");
            Phone.Tap("tabLayout/1");
            // The first load asks for every forex and crypto pair: the backend's newest such signal comes first.
            var first = Backend("https://api.newsportal.example/get-signals?from=0&_format=json&limit=200&array")
                .First(s => (string)s["pair"] != "GOLD" && (string)s["pair"] != "SILVER");
            string F(double x) => x.ToString(x > 9 ? "0.00" : "0.0000");
            Assert.Equal((int)first["cmd_id"] == 5 ? "Sell stop" : "Buy stop", Screen.Texts("type_whitch_signal")[0]);
            Assert.Equal(F((double)first["sl"]), Screen.Texts("slSignal")[0]);
            Assert.Equal(F((double)first["tp"]), Screen.Texts("tpSignal")[0]);
            Assert.Equal(((string)first["comment"]).ToLower(), Screen.Texts("commentSignal")[0]);
            Assert.Contains("EURUSD", Screen.Texts("NamePair"));

            // The filter lists the backend's signal instruments, all checked; unchecking EURUSD drops its rows.
            Phone.Tap("toolbarfront/0");
            Assert.IsType<FilterForSignals>(Host.TopActivity);
            Assert.Equal("EURUSD", Screen.Texts("textName")[0]);
            Phone.Tap("textName:0");
            Phone.Tap("back");
            Assert.DoesNotContain("EURUSD", Screen.Texts("NamePair"));
            Assert.NotEmpty(Screen.Texts("NamePair"));

            // A row opens its card with the 100 bars before the signal.
            string pair = Screen.Texts("NamePair")[0];
            Phone.Tap("NamePair:0");
            var chart = Screen.All().OfType<CombinedChart>().Single(c => c.CombinedData != null);
            Assert.Equal(100, chart.CombinedData.CandleData.EntryCount);
            Assert.Equal(pair, Screen.Texts("NamePair").Last());   // the card, added over the list

            // A signal push opens the signals page with the signal's sheet.
            var pushed = Backend("https://api.newsportal.example/get-signals?from=0&_format=json&limit=200&array")[0];
            Start();
            Host.Reset();
            var intent = new Android.Content.Intent();
            intent.PutExtra("id_news", "en.signal." + (string)pushed["id"]);
            Host.Start(typeof(HomeWindow), intent);
            for (int i = 0; i < 75 && Screen.Texts("pairNameText").Count == 0; i++) Phone.Settle(200);
            Assert.Equal((int)pushed["cmd_id"] == 5 ? "Sell stop" : "Buy stop", Screen.Texts("pairName").Single());
            Assert.Equal(((string)pushed["comment"]).ToLower(), Screen.Texts("dayMain").Single());
        }

        [Fact]
        public void APushIsShownAsANotificationThatOpensItsPatternAndANewTokenIsRegistered()
        {
            Start();
            var service = new MyFirebaseListenerService();
            service.OnMessageReceived(new RemoteMessage(new Dictionary<string, string> { { "title", "Gold bull flag" }, { "body", "New pattern on GOLD" }, { "click_action", "en.pattern.2002" } }));
            Phone.Settle();
            var (_, _, note) = Assert.Single(Host.Notifications);
            Assert.Equal("Gold bull flag", note.Title);
            Assert.Equal("New pattern on GOLD", note.Text);

            note.ContentIntent.Send();   // the user taps it
            for (int i = 0; i < 75 && Screen.Texts("richText").Count == 0; i++) Phone.Settle(200);
            Assert.IsType<HomeWindow>(Host.TopActivity);
            Assert.Equal(new[] { "Gold bull flag (GOLD, H4)." }, Screen.Texts("richText"));
            Assert.Equal(new[] { "GOLD" }, Screen.Texts("symbol"));
            // One without an id opens the list with no pop-up.
            Start();
            Host.Reset();
            var bare = new Android.Content.Intent();
            bare.PutExtra("id_news", "en.pattern");
            Host.Start(typeof(HomeWindow), bare);
            for (int i = 0; i < 75 && Screen.Texts("title").Count == 0; i++) Phone.Settle(200);
            Assert.Equal(AllPatterns, Screen.Texts("title"));
            Assert.Empty(Screen.Texts("richText"));

            // A first token is registered (push-messenger-user); a changed one replaces it (refresh-push-messenger).
            string a = "token-a-" + Guid.NewGuid().ToString("N"), b = "token-b-" + Guid.NewGuid().ToString("N");
            var prefs = PreferenceManager.GetDefaultSharedPreferences(service);
            service.OnNewToken(a);
            for (int i = 0; i < 20 && prefs.GetString("pushtoken", "") != a; i++) Phone.Settle(200);
            Assert.Contains("\"ok\"", Post("https://push.quotesapp.example/push-messenger-subscribe", a));
            service.OnNewToken(b);
            for (int i = 0; i < 20 && prefs.GetString("pushtoken", "") != b; i++) Phone.Settle(200);
            Assert.Contains("User not found", Post("https://push.quotesapp.example/push-messenger-subscribe", a));
            Assert.Contains("\"ok\"", Post("https://push.quotesapp.example/push-messenger-subscribe", b));
        }

        // ---- rules ----

        /// <summary>The saved selector becomes the query of get-technical-analysis (strength 1–3 → the server's 1–5 scale, both directions → all).</summary>
        [Fact]
        public void PatternSelectorMapsToTheRequestsQuery()
        {
            var home = Start();
            var prefs = PreferenceManager.GetDefaultSharedPreferences(home);
            string[] Titles(string selector)
            {
                prefs.Edit().PutString("selector", selector).Apply();
                return DownLoadService.GetPatterns(home, 0, default, "", false).Select(p => p.title).ToArray();
            }
            string[] Items(params int[] n) => n.Select(i => AllPatterns[i]).ToArray();

            Assert.Equal(AllPatterns, Titles(""));
            Assert.False(Manager_Configuration.filter_pattern);
            Assert.Equal(Items(1, 3), Titles("{\"trend_strength\":[\"3\"]}"));                 // 4,5
            Assert.Equal(Items(0, 2, 4), Titles("{\"trend_strength\":[\"2\",\"1\"]}"));       // 2,3,1
            Assert.Equal(Items(0, 3, 4), Titles("{\"timeframe\":[\"2\",\"4\"]}"));            // H1, D1
            Assert.Equal(Items(2, 3, 4), Titles("{\"trend_direction\":[\"1\"]}"));              // Sell
            Assert.Equal(AllPatterns, Titles("{\"trend_direction\":[\"1\",\"0\"]}"));         // all
            Assert.Equal(Items(1), Titles("{\"instrument\":[\"4\"],\"figure\":[\"4\"]}"));  // GOLD flag
            Assert.True(Manager_Configuration.filter_pattern);
            // Nothing matches: an empty list; no network: the marker the list shows as its no-internet card.
            Assert.Empty(Titles("{\"instrument\":[\"1\"],\"figure\":[\"1\"]}"));
            Android.Net.ConnectivityManager.Connected = false;
            Assert.Equal(new[] { "nointernet" }, Titles(""));
        }

        /// <summary>The saved pair set (pref selectedsignals) becomes the pair list of get-signals, crypto "#" escaped.</summary>
        [Fact]
        public void SignalPairSelectionMapsToTheRequestsPairs()
        {
            var home = Start();
            var prefs = PreferenceManager.GetDefaultSharedPreferences(home);
            string[] Pairs(params string[] selected)
            {
                prefs.Edit().PutStringSet("selectedsignals", selected).Apply();
                return DownLoadService.GetSignals(home, 0, default).Select(s => s.pair).Distinct().OrderBy(p => p).ToArray();
            }
            Assert.Equal(new[] { "#Bitcoin", "GBPUSD" }, Pairs("#Bitcoin", "GBPUSD"));
            Assert.Equal(new[] { "selectorAnalitika" }, Pairs("USDSEK"));   // no signals for it
            Android.Net.ConnectivityManager.Connected = false;
            Assert.Equal(new[] { "nointernet" }, Pairs("GBPUSD"));
        }

        /// <summary>Signals older than yesterday show their day, month and time by the list's pattern, a signal from a push by the day and month in figures.</summary>
        [Fact]
        public void OlderSignalsShowTheirDayMonthAndTime()
        {
            var home = Start();
            var en = new System.Globalization.CultureInfo("en");
            long cutoff = new DateTimeOffset(DateTime.Today.AddDays(-1)).ToUnixTimeSeconds();   // before yesterday
            string Shown(long timestamp, string format) => DateTimeOffset.FromUnixTimeSeconds(timestamp).ToLocalTime().ToString(format, en);
            var older = DownLoadService.GetSignals(home, cutoff - 1, default).Where(s => s.timestamp < cutoff).ToList();   // a page from before yesterday
            Assert.NotEmpty(older);
            Assert.All(older, s => Assert.Equal(Shown(s.timestamp, "d MMMM 'at' H:mm"), s.date));

            var old = Backend("https://api.newsportal.example/get-signals?from=0&_format=json&limit=200&array").First(s => (long)s["timestamp"] < cutoff);
            MyCalendar calendar = null; MyPattern pattern = null; Signal signal = null;
            DownLoadService.getItemById(ref calendar, ref pattern, ref signal, "get-signals-by-id", (string)old["id"], home);
            Assert.Equal(Shown((long)old["timestamp"], "dd.MM 'at' H:mm"), signal.date);
        }

        /// <summary>Push tokens of 20 characters or fewer are not registered.</summary>
        [Fact]
        public void AShortPushTokenIsIgnored()
        {
            Start();
            var service = new MyFirebaseListenerService();
            service.OnNewToken("short-token-12345678");
            Phone.Settle();
            Assert.Equal("", PreferenceManager.GetDefaultSharedPreferences(service).GetString("pushtoken", ""));
        }
    }
}
