using System;
using System.Globalization;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.Preference;
using bridarex;
using Device;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The live-quote jobs: favourites moved by feed ticks, price alerts and their firing.</summary>
    public class LiveQuotesJobTests
    {
        static double Num(string text) => double.Parse(text.Split(' ')[0].Replace("+", ""), CultureInfo.InvariantCulture);

        /// <summary>From HomeWindow to the favourites tab, waiting until the rows are there.</summary>
        static void OpenFavourites()
        {
            Screen.Start();
            Phone.Tap("navigation_quote");
            Phone.Tap("tablayout/0");
            for (int i = 0; i < 50 && Phone.Find("bid:1") == null; i++) Phone.Settle(200);
        }

        /// <summary>Waits (bounded) until the shown text of a view changes from <paramref name="before"/>.</summary>
        static string Changed(string idName, string before)
        {
            for (int i = 0; i < 40 && ((TextView)Phone.Find(idName)).Text == before; i++) Phone.Settle(200);
            return ((TextView)Phone.Find(idName)).Text;
        }

        [Fact]
        public void FavouritesShowTheBackendsQuotesThenFeedTicksMoveThem()
        {
            OpenFavourites();
            // #Bitcoin moves every second by more than the two decimals shown.
            Assert.Equal("#Bitcoin", Screen.Texts("symbol")[0]);
            string first = Screen.Texts("bid")[0];
            string moved = Changed("bid:0", first);
            Assert.NotEqual(first, moved);
            Assert.InRange(Num(moved), QuotesJobTests.Bid("#Bitcoin") * 0.998, QuotesJobTests.Bid("#Bitcoin") * 1.002);
            // The daily change moved with the bid, and its percent is over the price a day ago (bid − change).
            var change = Screen.Texts("change")[0];
            double c = Num(change), p = double.Parse(change.Split('(')[1].TrimEnd('%', ')'), CultureInfo.InvariantCulture);
            Assert.InRange(p, 100 * c / (Num(moved) - c) - 0.011, 100 * c / (Num(moved) - c) + 0.011);

            // The row's menu: remove takes EURUSD off the list and the saved favourites; cancel turns on reordering.
            LongPressRow(1);
            Phone.Tap("modalview_remove_button");
            Assert.Equal("GBPUSD", Screen.Texts("symbol")[1]);
            Assert.Equal(11, Pref("pairs_kotirovki").Count);
            Assert.DoesNotContain("EURUSD", Pref("pairs_kotirovki").Select(x => (string)x["symbol"]));
            LongPressRow(0);
            Phone.Tap("modalview_cancel");
            Assert.NotNull(Phone.Find("close_button_cell"));
        }
    
        /// <summary>A user's long press on favourites row N opens its menu.</summary>
        static void LongPressRow(int row)
        {
            Assert.True(((View)Phone.Find("symbol:" + row).Parent).PerformLongClick());
            Phone.Settle();
        }

        static JArray Pref(string key) => JArray.Parse(PreferenceManager.GetDefaultSharedPreferences(Host.TopActivity).GetString(key, "[]"));

        [Fact]
        public void APriceAlertSetFromTheRowsMenuIsSavedAndCheckedInTheBackground()
        {
            OpenFavourites();
            LongPressRow(3);
            Phone.Tap("modalview_chart");
            Assert.Equal("Gold vs US Dollar", Screen.Texts("description").Single());
            double shown = Num(Screen.Texts("price").Single());
            // The open sheet follows the feed's ticks.
            string opened = Screen.Texts("daychange").Single();
            for (int i = 0; i < 40 && Screen.Texts("daychange").Single() == opened; i++) Phone.Settle(200);
            Assert.NotEqual(opened, Screen.Texts("daychange").Single());
            Assert.Equal(Screen.Texts("bid")[3], Screen.Texts("price").Single());
            Phone.Tap("highBut");
            ((EditText)Phone.Find("alarmBuyHigh_et")).Text = "3000";
            Phone.Tap("save_stear_but");
            // A level above the shown price is a high goal.
            var alert = Assert.Single(Pref("alarm_kotirovki"));
            Assert.True(shown < 3000);
            Assert.Equal(("GOLD", 3000m, 0m), ((string)alert["symbol"], (decimal)alert["goalhight"], (decimal)alert["goallow"]));
            Assert.Single(Host.Alarms);
        }
    
        static void SetPref(string key, string value) => PreferenceManager.GetDefaultSharedPreferences(Host.TopActivity).Edit().PutString(key, value).Commit();

        [Fact]
        public void AnAlertWhoseLevelThePriceHasPassedFiresOnATickAndInTheBackground()
        {
            // Alerts saved earlier whose levels the price has passed since: #Bitcoin (~64000) above 1000, SILVER (~28.5) below 100.
            Screen.Start();
            SetPref("alarm_kotirovki", "[{symbol:'#Bitcoin',goalhight:1000}]");
            Phone.Tap("navigation_quote");
            Phone.Tap("tablayout/0");
            for (int i = 0; i < 40 && Host.Notifications.Count == 0; i++) Phone.Settle(200);
            var (_, _, n) = Assert.Single(Host.Notifications);
            Assert.Equal("#Bitcoin", n.Title);
            Assert.StartsWith(Host.TopActivity.GetString(Resource.String.new_price_title) + " ", n.Text);
            Assert.Empty(Pref("alarm_kotirovki"));                                   // fired once: the alert is gone
            Assert.Equal("#Bitcoin", (string)Assert.Single(Pref("HistoryKotirovki"))["symbol"]);

            // In the background the receiver that saving an alert schedules checks it every 4 minutes.
            SetPref("alarm_kotirovki", "[{symbol:'SILVER',goallow:100}]");
            new bridarex.Services.ReminderService(Host.TopActivity);
            Host.Advance(TimeSpan.FromMinutes(4));
            n = Host.Notifications.Last().Notification;
            Assert.Equal("SILVER", n.Title);
            Assert.InRange(double.Parse(n.Text.Split(' ').Last(), CultureInfo.InvariantCulture), 28.5 * 0.8, 28.5 * 1.2);
            Assert.Equal(new[] { "SILVER", "#Bitcoin" }, Pref("HistoryKotirovki").Select(h => (string)h["symbol"]));
            Assert.Empty(Pref("alarm_kotirovki"));
            Assert.Empty(Host.Alarms);                                                // nothing left to watch: the alarm is cancelled
        }
    }
}
