using System.Linq;
using Android.App;
using Android.Net;
using bridarex;
using Device;
using Xunit;
using static bridarex.Manager_Configuration;

namespace Tests
{
    // News tab (ListNewsWindow): each tab's list as the backend's data gives it (stubs/backend/data/news.json, language "en").
    public class NewsJobTests
    {
        [Fact]
        public void N1_TopNewsShowsTheDaysArticlesByViews()
        {
            Screen.Start();
            // Analytics of the last 24 h by views: 5002 (75), 5004 (58), 5001 (40), 5005 (33).
            Assert.Equal(new[] { "Central banks keep rates on hold", "Brent: buy on dips", "EURUSD holds above 1.08 support", "Bitcoin weekly forecast" },
                Screen.Texts("title_top").Take(4));
            Assert.Equal("John Miller", Screen.Texts("mainAvtorNews")[0]);
        }

        // Tapping a tab (tabs in adapter order) shows its list, newest first; the promo card goes to row 3 or 4, so the first
        // three rows are checked.
        [Theory]
        [InlineData(1, "title_Fresh_news", "EURUSD holds above 1.08 support", "When the stop loss hits the low", "Trading floors of the world")] // N2
        [InlineData(3, "mainname", "EURUSD holds above 1.08 support", "Central banks keep rates on hold", "Gold tests record highs")]           // N3
        [InlineData(2, "title_Fresh_news", "Hawks and doves split the ECB", "Gold bulls stay in control", "Oil slips on stock build")]          // N7
        [InlineData(4, "mainname", "Bitcoin ETF inflows grow", "Ethereum upgrade date set", "Ripple case nears its end")]                     // N8
        [InlineData(6, "title_Fresh_news", "Best pairs for scalping?", "Gold at 2400 this month?", "How to set a stop loss")]                  // N9
        [InlineData(7, "title_Fresh_news", "Trading floors of the world", "Inside a gold vault")]                                            // N10
        [InlineData(5, "label_Normal", "Morning market briefing", "How to read candlesticks", "Weekly outlook: USD & JPY")]                   // N11
        [InlineData(8, "title_Fresh_news", "When the stop loss hits the low", "Analysts before the news")]                                   // N13
        public void NewsTabShowsItsFeed(int tab, string titleId, params string[] titles)
        {
            Screen.Start();
            Phone.Tap("tablayout/" + tab);
            Assert.Equal(titles, Screen.Texts(titleId).Take(titles.Length));
        }

        [Fact]
        public void WithoutNetworkTopNewsShowsTheNoInternetCardAndItsRetryLoads()
        {
            Host.Reset();
            ConnectivityManager.Connected = false;
            status_top = StatusLoading.start; ListOfTopNews.list = null; // a new process: nothing loaded yet
            Phone.Launch();
            Assert.Equal(new[] { "Error with loading blank" }, Screen.Texts("no_connection_textview"));

            ConnectivityManager.Connected = true;
            Phone.Tap("no_connection_reload");
            Assert.Equal("Central banks keep rates on hold", Screen.Texts("title_top").FirstOrDefault());
        }
    }
}
