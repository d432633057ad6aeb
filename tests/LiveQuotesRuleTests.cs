/*
 * Tests the rules beneath the live-quote jobs by calling the app's objects directly instead of
 * tapping through screens. The first test stops the socket feed and hands ticks straight to the
 * favourites fragment's updateListBySocket. The second runs AlarmReceiver.OnReceive by hand
 * against the backend's prices. The third builds a GlobalSocket, fills its private buffer and
 * index by reflection, then invokes its private flush. Alerts and fired-alert history are JSON
 * arrays in the default shared preferences, so each test seeds them with SetPref before acting and
 * reads them back through Pref.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using AndroidX.Preference;
using bridarex;
using bridarex.Services;
using Device;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The rules the live-quote jobs rest on: the alert checks on ticks and in the background, and the tick merge.</summary>
    public class LiveQuotesRuleTests
    {
        /// <summary>
        /// Resolved from the current top activity on every use, so it only works after Screen.Start
        /// has opened one.
        /// </summary>
        static Android.Content.ISharedPreferences Prefs => PreferenceManager.GetDefaultSharedPreferences(Host.TopActivity);
        /// <summary>
        /// A key that was never written reads as "[]", so an absent list parses as an empty array
        /// instead of failing.
        /// </summary>
        static JArray Pref(string key) => JArray.Parse(Prefs.GetString(key, "[]"));
        /// <summary>
        /// Commit writes synchronously, so the seeded value is stored before the next step reads
        /// it.
        /// </summary>
        static void SetPref(string key, string value) => Prefs.Edit().PutString(key, value).Commit();
        static string[] Symbols(JArray items) => items.Select(x => (string)x["symbol"]).ToArray();
        static string[] Titles() => Host.Notifications.Select(n => n.Notification.Title).ToArray();
        /// <summary>
        /// Only symbol and bid are set; every other quote field keeps its default.
        /// </summary>
        static Kotirovka Tick(string symbol, float bid) => new Kotirovka { symbol = symbol, bid = bid };

        [Fact]
        public void TicksFireAnAlertOnceWhenTheBidReachesItsHighOrLowLevel()
        {
            // Symbols the feed never sends, so only the ticks given here reach the check.
            Screen.Start();
            SetPref("alarm_kotirovki", "[{symbol:'AAA',goalhight:100},{symbol:'BBB',goallow:50,goalhight:200}]");
            Phone.Tap("navigation_quote");
            Phone.Tap("tablayout/0");
            // With the feed cut, the only calls that reach the fragment are the direct ones below.
            GlobalSocket.GetInstance().Disconnect();
            var home = (AndroidX.Fragment.App.FragmentActivity)Host.TopActivity;
            var quotes = (ListOfQuotes)home.SupportFragmentManager.FindFragmentById(Resource.Id.container_fragment);
            // Page 0 of the quotes pager's adapter is the favourites list, the same tab the taps
            // above opened.
            var favourites = (FragmentKotirovki)((FragmentAdapterQuotes)quotes.View.FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pager).Adapter).mass[0];

            favourites.updateListBySocket(new List<Kotirovka> { Tick("AAA", 99), Tick("BBB", 60) });   // neither level reached
            Phone.Settle();
            Assert.Empty(Host.Notifications);

            // AAA at 100 meets goalhight 100 and BBB at 50 meets goallow 50, so both comparisons
            // count equality as reached.
            favourites.updateListBySocket(new List<Kotirovka> { Tick("AAA", 100), Tick("BBB", 50) }); // both reached (inclusive)
            Phone.Settle();
            Assert.Equal(new[] { "AAA", "BBB" }, Titles());
            // AAA had only its high level: gone. BBB keeps its high level.
            var left = Assert.Single(Pref("alarm_kotirovki"));
            Assert.Equal(("BBB", 200m, 0m), ((string)left["symbol"], (decimal)left["goalhight"], (decimal)left["goallow"]));
            // History is newest first: BBB fired after AAA within the same batch, so it heads the
            // list.
            Assert.Equal(new[] { "BBB", "AAA" }, Symbols(Pref("HistoryKotirovki")));

            // AAA has no alert left; BBB's 40 is under its removed low level but far from its
            // remaining 200, so nothing new fires.
            favourites.updateListBySocket(new List<Kotirovka> { Tick("AAA", 150), Tick("BBB", 40) }); // already fired
            Phone.Settle();
            Assert.Equal(2, Host.Notifications.Count);
        }

        [Fact]
        public void TheBackgroundCheckFiresCrossedLevelsAndPositionGoalsAndDropsEmptyAlerts()
        {
            // Backend prices: EURUSD ~1.08, GBPUSD ~1.28, GOLD ~2350; SILVER's buy share is 5..95 %.
            Screen.Start();
            SetPref("HistoryKotirovki", "[]");
            // GOLD fires its low goal because 2350 ≤ 10000, while its high goal of 5000 stays
            // unreached.
            SetPref("alarm_kotirovki", "[{symbol:'EURUSD',goalhight:0.5},{symbol:'GBPUSD',goalhight:100},{symbol:'USDJPY'}," +
                "{symbol:'GOLD',goallow:10000,goalhight:5000},{symbol:'SILVER',goallow:1,goalbuy:-100}]");
            var context = Host.TopActivity;
            // The receiver is called directly, so no scheduled alarm has to go off for the check
            // to run.
            new AlarmReceiver().OnReceive(context, new Android.Content.Intent(context, typeof(AlarmReceiver)));

            Assert.Equal(new[] { "EURUSD", "GOLD", "SILVER" }, Titles());
            string achieved = " " + context.GetString(Resource.String.and_achived);
            Assert.Equal("EURUSD " + context.GetString(Resource.String.goal_hight) + achieved, Host.Notifications[0].Notification.Ticker);
            Assert.Equal("GOLD " + context.GetString(Resource.String.screener_low) + achieved, Host.Notifications[1].Notification.Ticker);
            Assert.Matches(@" Buy \d+%$", Host.Notifications[2].Notification.Text);      // a buy share goal of −100: at or below 100 %
            // Left: GBPUSD (not reached), GOLD's high level and SILVER's low level; USDJPY had no level and is dropped.
            var left = Pref("alarm_kotirovki");
            Assert.Equal(new[] { "GBPUSD", "GOLD", "SILVER" }, Symbols(left));
            // GOLD's entry lost only the low level that fired; its unreached high level is kept.
            Assert.Equal((5000m, 0m), ((decimal)left[1]["goalhight"], (decimal)left[1]["goallow"]));
            Assert.Equal((1m, 0m), ((decimal)left[2]["goallow"], (decimal)left[2]["goalbuy"]));
            Assert.Equal(new[] { "SILVER", "GOLD", "EURUSD" }, Symbols(Pref("HistoryKotirovki")));

            // GBPUSD at 100, GOLD at 5000 and SILVER at 1 are all still unreached, so the count
            // stays at 3.
            new AlarmReceiver().OnReceive(context, new Android.Content.Intent(context, typeof(AlarmReceiver)));   // fired ones stay quiet
            Assert.Equal(3, Host.Notifications.Count);
        }

        /// <summary>
        /// Records the last list the socket pushes; it derives from Java.Lang.Object because the
        /// callback is a Java-bound interface.
        /// </summary>
        sealed class Received : Java.Lang.Object, bridarex.Kotirovki.ISocketCallback
        {
            public List<Kotirovka> Quotes;
            public void updateListBySocket(List<Kotirovka> qoutes) => Quotes = qoutes;
        }

        [Fact]
        public void AFlushKeepsEachSymbolsNewestTickAndShiftsTheDailyChangeByTheBidMove()
        {
            // Built through its non-public constructor rather than GetInstance.
            var feed = (GlobalSocket)Activator.CreateInstance(typeof(GlobalSocket), true);
            var got = new Received();
            // Subscribing with no symbols still registers got as the receiver of each flush.
            feed.Subscribe(new string[0], got);
            feed.portfolio = new[] { new Kotirovka { symbol = "EURUSD", bid = 1.10f, change24h = 0.01f }, new Kotirovka { symbol = "GOLD", bid = 2000, change24h = -5 } };
            var bufer = (JToken[])typeof(GlobalSocket).GetField("bufer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(feed);
            var ticks = new[] { ("EURUSD", 1.11, 0.001), ("GOLD", 2010, 3), ("EURUSD", 1.12, 0.002), ("SILVER", 30, 0.1) };
            // Ticks go straight into the private buffer, each carrying a change24h of 1.
            for (int i = 0; i < ticks.Length; i++) bufer[i] = JObject.FromObject(new { symbol = ticks[i].Item1, bid = ticks[i].Item2, change = ticks[i].Item3, change24h = 1 });
            // Setting index to 4 marks how many buffer slots hold unsent ticks.
            typeof(GlobalSocket).GetField("index", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(feed, ticks.Length);
            void Flush() => typeof(GlobalSocket).GetMethod("sendQoutes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(feed, new object[] { null });

            Flush();
            Assert.Equal(new[] { "SILVER", "EURUSD", "GOLD" }, got.Quotes.Select(q => q.symbol));
            // EURUSD: newest bid 1.12; daily change 0.01 + (1.12 − 1.10). GOLD: −5 + (2010 − 2000). SILVER (not held) as sent.
            Assert.Equal((1.12f, 0.03f, 0.002f), (feed.portfolio[0].bid, (float)Math.Round(feed.portfolio[0].change24h, 4), feed.portfolio[0].change));
            Assert.Equal((2010f, 5f), (feed.portfolio[1].bid, feed.portfolio[1].change24h));
            // SILVER keeps the 1 it was sent, while the held symbols carry their shifted daily
            // changes.
            Assert.Equal(new[] { 1f, 0.03f, 5f }, got.Quotes.Select(q => (float)Math.Round(q.change24h, 4)));

            got.Quotes = null;
            Flush();                                   // nothing new since the last flush: no update
            Assert.Null(got.Quotes);
        }
    }
}
