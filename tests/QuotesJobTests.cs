/*
 * Drives the quotes, sessions, converter, bank-rate and subscription screens from the home window
 * and checks what they show. Shown prices are compared with the backend's current bid from Bid
 * through Near, which allows a relative tolerance because prices keep moving between the two
 * reads. Num turns displayed figures such as "+1.25 (+0.50%)" back into numbers. TextsIn limits a
 * lookup to one view group, since the same id repeats across groups.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using Android.Widget;
using Device;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The quotes jobs, each started from HomeWindow as a user does.</summary>
    public class QuotesJobTests
    {
        /// <summary>
        /// Takes the first space-separated token and strips "+", "(" and "%)". For example, "+1.25
        /// (+0.50%)" gives 1.25, and its second token "(+0.50%)" gives 0.50. Invariant culture
        /// keeps "." as the decimal point.
        /// </summary>
        static double Num(string text) => double.Parse(text.Split(' ')[0].Replace("+", "").Replace("(", "").Replace("%)", ""), CultureInfo.InvariantCulture);

        /// <summary>The bid the backend quotes for a symbol now (prices move along one path, so only closeness is checked).</summary>
        internal static double Bid(string symbol)
        {
            using var http = new HttpClient();
            // The symbol is escaped because crypto symbols begin with "#", which would otherwise
            // start the URL's fragment.
            string body = http.GetStringAsync("https://quotes.example/api/quotesTick?f=symbol,bid&q=" + Uri.EscapeDataString(symbol)).Result;
            // The response is a JSON array, and the first element's bid is used.
            return JArray.Parse(body)[0]["bid"].Value<double>();
        }

        /// <summary>
        /// Accepts values from expected·(1−rel) to expected·(1+rel). With the default 0.005 and an
        /// expected 1.0800, that is 1.0746 to 1.0854.
        /// </summary>
        static void Near(double expected, string shown, double rel = 0.005) =>
            Assert.InRange(Num(shown), expected * (1 - rel), expected * (1 + rel));

        static string[] TextsIn(string groupId, string idName)
        {
            // Resolves the id name to its integer so views can be matched by Id within the group.
            int id = Android.Runtime.ResourceTable.Id("id", idName);
            // Only descendants of the named group are searched, so equal ids in other groups are
            // left out.
            return Screen.All(Phone.Find(groupId)).OfType<TextView>().Where(t => t.Id == id).Select(t => t.Text).ToArray();
        }

        [Fact]
        public void CryptoTabListsTheBackendsCryptoInstrumentsWithTheirChange()
        {
            Screen.Start();
            Phone.Tap("navigation_quote");
            Phone.Tap("tablayout/2");
            Assert.Equal(new[] { "#Bitcoin", "#Ethereum", "#Litecoin", "#Ripple" }, Screen.Texts("symbol"));
            Assert.Equal("Bitcoin vs US Dollar", Screen.Texts("description")[0]);
            // Bitcoin gets a 2% tolerance instead of the default 0.5%.
            Near(Bid("#Bitcoin"), Screen.Texts("first")[0], 0.02);
            // "+C (+P%)": P is the change over the price a day ago, bid − change.
            var change = Screen.Texts("textViewChange")[0];
            double bid = Num(Screen.Texts("first")[0]), c = Num(change), p = Num(change.Split(' ')[1]);
            // The percentage is checked against 100·c/(bid−c). For example, bid 50500 and change
            // 500 give 100·500/50000 = 1.00%, and ±0.011 absorbs rounding to two decimals.
            Assert.InRange(p, 100 * c / (bid - c) - 0.011, 100 * c / (bid - c) + 0.011);
        }

        [Fact]
        public void InstrumentSearchNarrowsTheListAndARowOpensItsDetail()
        {
            Screen.Start();
            Phone.Tap("navigation_quote");
            Phone.Tap("itemSearch");
            Assert.Contains("SILVER", Screen.Texts("name"));
            ((EditText)Phone.Find("edit_query")).Text = "gold";
            Phone.Settle();
            // Distinct collapses repeated "GOLD" rows, so only the set of names is checked.
            Assert.Equal(new[] { "GOLD" }, Screen.Texts("name").Distinct());
            Phone.Tap("name:0");
            Assert.IsType<bridarex.SelectedQuoteDetail>(Android.App.Host.TopActivity);
            Assert.Equal("GOLD", Screen.Texts("toolbartitle")[0]);
            // The feed's ticks move the price and its "absolute (percent)" daily change.
            string price = Screen.Texts("quoteValue")[0];
            // Polls up to 40 settles until a tick changes the shown price.
            for (int i = 0; i < 40 && Screen.Texts("quoteValue")[0] == price; i++) Phone.Settle(200);
            Assert.NotEqual(price, Screen.Texts("quoteValue")[0]);
            Near(Bid("GOLD"), Screen.Texts("quoteValue")[0]);
            // Expects a signed decimal, a space, then a parenthesised signed percentage with two
            // decimals.
            Assert.Matches(@"^[+-]?\d+\.\d+ \([+-]\d+\.\d\d%\)$", Screen.Texts("quoteChangePercent")[0]);
        }

        [Fact]
        public void TradingSessionsShowEachGroupsCitiesWithTheirClocks()
        {
            Screen.Start();
            Phone.Tap("navigation_other");
            Phone.Tap("title:0");
            Assert.IsType<bridarex.ForexWatchList>(Android.App.Host.TopActivity);
            Assert.Equal(4, Screen.Texts("birga_name").Count);
            // The ordinal sort makes the check independent of display order across the four
            // groups.
            Assert.Equal(new[] { "Chicago", "Frankfurt", "Hong Kong", "London", "Mumbai", "New York", "St. John's", "Sydney", "Tokyo", "Wellington" },
                Screen.Texts("bir_name").OrderBy(x => x, StringComparer.Ordinal));
            Assert.All(Screen.Texts("time_text"), t => Assert.NotEqual("", t));
            // Mumbai's clock runs at UTC+5:30, St. John's at UTC-2:30.
            foreach (var (city, minutes) in new[] { ("Mumbai", 330), ("St. John's", -150) })
            {
                // The city label's parent is its row, and that row's bir_time holds the city's
                // clock.
                var row = Screen.All().OfType<TextView>().Single(t => t.Text == city).Parent as Android.Views.View;
                var clock = row.FindViewById<TextView>(bridarex.Resource.Id.bir_time).Text;
                // Accepts the current or the previous minute so that a minute rollover between
                // render and check still passes. The offset 330 is 5h30 and −150 is −2h30,
                // formatted on a 12-hour clock.
                Assert.Contains(clock, new[] { 0, -1 }.Select(m => DateTime.UtcNow.AddMinutes(minutes + m).ToString(@"h\:mm", CultureInfo.InvariantCulture)));
            }
        }

        [Fact]
        public void ConverterTurnsAnAmountOfEurosIntoDollarsRublesAndBackAfterASwap()
        {
            Screen.Start();
            Phone.Tap("navigation_other");
            Phone.Tap("title:1");
            var amount = (EditText)Phone.Find("edt_val");
            amount.Text = "100";
            Phone.Settle();
            // The source row echoes the typed amount with two decimals.
            Assert.Equal("100.00", TextsIn("fiat_EUR", "txt_value")[0]);
            // The main result for 100 euros is 100 times the EURUSD bid.
            Near(100 * Bid("EURUSD"), Screen.Texts("txt_output1")[0]);
            Near(100 * Bid("EURUSD"), TextsIn("fiat_USD", "txt_value")[0]);
            Near(100 * Bid("EURRUR"), TextsIn("fiat_RUR", "txt_value")[0]);

            Phone.Tap("pnl_fiat_leftMargin");   // swap: dollars into euros
            Assert.Equal("US dollar", Screen.Texts("txt_label_current")[0]);
            Assert.Equal("100.00", TextsIn("fiat_USD", "txt_value")[0]);
            // After the swap the same 100 is read as dollars, so the result divides by the EURUSD
            // bid.
            Near(100 / Bid("EURUSD"), Screen.Texts("txt_output1")[0]);

            amount.Text = "";                    // no amount: no result
            Phone.Settle();
            Assert.Equal("", Screen.Texts("txt_output1")[0]);

            Phone.Tap("pnl_change");             // pounds into bitcoin: their dollar value over the bitcoin price
            Phone.Tap("txt_pair:7");
            Phone.Tap("pnl_swipe_drag_container");
            Phone.Tap("txt_pair:0");
            amount.Text = "100";
            Phone.Settle();
            Assert.Equal("British pound", Screen.Texts("txt_label_current")[0]);
            // Uses the converter's own dollar figure over the bitcoin bid, with 5% tolerance.
            Near(Num(TextsIn("fiat_USD", "txt_value")[0]) / Bid("#Bitcoin"), Screen.Texts("txt_output1")[0], 0.05);
        }

        [Fact]
        public void BankRatesAreSortedByTheCurrentRateWithTheirChange()
        {
            Screen.Start();
            Phone.Tap("navigation_other");
            Phone.Tap("title:2");
            Assert.Equal("Bank rates", Screen.Texts("textTitleRates")[0]);
            Assert.Equal(new[] { "Bank of Russia", "Federal Reserve", "Bank of England", "European Central Bank", "Bank of Japan" }, Screen.Texts("bankName"));
            // Each rate shows as "rate% (signed change)". Bank of Russia at 16% heads the list,
            // and the fourth bank is at 4.25%.
            Assert.Equal("16% (+1.0)", Screen.Texts("currRate")[0]);
            Assert.Equal("4.25% (-0.3)", Screen.Texts("currRate")[3]);
        }

        [Fact]
        public void SubscribingToAllPatternsMovesThemToTheActiveGroup()
        {
            Screen.Start();
            Phone.Tap("navigation_other");
            Phone.Tap("title:5");
            // The calendar editor on a fresh install: its countries picker lists the calendar's countries before the calendar has loaded.
            Phone.Tap("namesub:2");
            Phone.Tap("title:0");
            Assert.Equal(new[] { "United States", "Euro Area", "United Kingdom", "Japan", "Russia" }, Screen.Texts("title_regionSelecter"));
            Phone.Tap("back");
            // An importance chosen is kept; the reopened editor shows it on its own row, and its cross removes it.
            Phone.Tap("title:1");
            Phone.Tap("title_regionSelecter:2");
            Phone.Tap("back");
            Phone.Tap("back");
            // The calendar row is found by its name, so the check does not depend on its position
            // in the list.
            Phone.Tap("namesub:" + Screen.Texts("namesub").IndexOf("Economic calendar"));
            // Blank titles are dropped, and one chosen importance appears as "Selected: 1" on the
            // second row.
            Assert.Equal(new[] { "Add", "Selected: 1" }, Screen.Texts("text_title").Where(t => t != ""));
            Phone.Tap("imageclose:1");
            Assert.Equal(new[] { "Add", "Add" }, Screen.Texts("text_title").Where(t => t != ""));
            // A named filter of a country and an importance is added to the list.
            Phone.Tap("add");
            foreach (var tap in new[] { "title:0", "title_regionSelecter:0", "back", "title:1", "title_regionSelecter:2", "back" }) Phone.Tap(tap);
            Assert.Equal(new[] { "Selected: United States", "Selected: Strong" }, Screen.Texts("text_title").Where(t => t != ""));
            ((EditText)Phone.Find("edittext")).Text = "My events";
            Phone.Tap("accept");
            Assert.Equal("My events", Screen.Texts("title").Last());
            // With a second named filter, tapping the first opens the first for editing.
            Phone.Tap("add");
            foreach (var tap in new[] { "title:0", "title_regionSelecter:1", "back", "title:1", "title_regionSelecter:1", "back" }) Phone.Tap(tap);
            ((EditText)Phone.Find("edittext")).Text = "Euro events";
            Phone.Tap("accept");
            // The first named filter is found by title, because a second filter was added after
            // it.
            Phone.Tap("title:" + Screen.Texts("title").IndexOf("My events"));
            Assert.Equal("My events", ((EditText)Phone.Find("edittext")).Text);
            Assert.Equal(new[] { "Selected: United States", "Selected: Strong" }, Screen.Texts("text_title").Where(t => t != ""));
            Phone.Tap("back");
            Phone.Tap("back");

            // Before the switch, Patterns sits in the l_free group.
            Assert.Contains("Patterns", TextsIn("l_free", "namesub"));
            Phone.Tap("namesub:" + Screen.Texts("namesub").IndexOf("Patterns"));
            Phone.Tap("switch_view_layout");
            Phone.Tap("back");
            Assert.IsType<bridarex.ListOfSubscribe>(Android.App.Host.TopActivity);
            // Turning the switch moves Patterns into l_three next to the calendar, which already
            // holds a named filter.
            Assert.Equal(new[] { "Patterns", "Economic calendar" }, TextsIn("l_three", "namesub"));   // the calendar has its named filter
            Assert.DoesNotContain("Patterns", TextsIn("l_free", "namesub"));
        }
    }
}
