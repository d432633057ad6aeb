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
        /// <summary>A fresh start of the app's process as well: the news tabs' loaded lists are gone.</summary>
        internal static Activity Start()
        {
            status_top = status_fresh = status_analitics = status_newsforex = status_crypto = StatusLoading.start;
            last_news_position = 0;
            ListOfTopNews.list = null; ListOfFreshNews.list = null; ListOfAnaliticNews.list = null;
            bridarex.News.ListOfForexNews.list = null; bridarex.Zenvodex.ListOfCryptoNews.list = null;
            var home = Screen.Start();
            // The top news load runs off the UI queue: wait for it, so a test that then cuts the network leaves it loaded.
            for (int i = 0; i < 100 && status_top != StatusLoading.complete; i++) Phone.Settle(100);
            return home;
        }

        [Fact]
        public void TopNewsShowsTheDaysArticlesByViews()
        {
            Start();
            // Analytics of the last 24 h by views: 5002 (75), 5004 (58), 5001 (40), 5005 (33).
            Assert.Equal(new[] { "Central banks keep rates on hold", "Brent: buy on dips", "EURUSD holds above 1.08 support", "Bitcoin weekly forecast" },
                Screen.Texts("title_top").Take(4));
            Assert.Equal("John Miller", Screen.Texts("mainAvtorNews")[0]);
            // The info button shows its tooltip; a tap on it hides it.
            Phone.Tap("action_about");
            Assert.NotNull(Phone.Find("textStat"));
            Phone.Tap("block_stat");
            Assert.Null(Phone.Find("textStat"));
        }

        // Tapping a tab (tabs in adapter order) shows its list, newest first; the promo card goes to row 3 or 4, so the first
        // three rows are checked, and no article shows twice.
        [Theory]
        [InlineData(1, "title_Fresh_news", "EURUSD holds above 1.08 support", "When the stop loss hits the low", "Trading floors of the world")] // N2
        [InlineData(3, "mainname", "EURUSD holds above 1.08 support", "Central banks keep rates on hold", "Gold tests record highs")]           // N3
        public void NewsTabShowsItsFeed(int tab, string titleId, params string[] titles)
        {
            Start();
            Phone.Tap("tablayout/" + tab);
            var shown = Screen.Texts(titleId).Where(t => t != "").ToList();
            Assert.Equal(titles, shown.Take(titles.Length));
            Assert.Equal(shown.Distinct(), shown);   // each article once: the promo card holds none
        }

        // The rows carry read marks, kept over a new start; the article's account block asks "Close" on the first tap
        // and is dismissed on the second (for a week): the pages built after it have none.
        [Fact]
        public void ForexNewsAndTheArticlesAccountBlock()
        {
            NewsTabShowsItsFeed(2, "title_Fresh_news", "Hawks and doves split the ECB", "Gold bulls stay in control", "Oil slips on stock build");
            Phone.Tap("title_Fresh_news:1");
            bridarex.News.ListOfForexNews.list = null;
            Phone.Launch();
            Phone.Tap("tablayout/2");
            var marks = Screen.All().OfType<Android.Widget.ImageView>().Where(v => v.Id == Resource.Id.img_arrow_Fresh_news && v.IsShown).Select(v => v.ImageResource).ToList();
            Assert.Equal(new[] { Resource.Drawable.icon_other, Resource.Drawable.icon_other_readed, Resource.Drawable.icon_other }, marks.Take(3));
            Phone.Tap("title_Fresh_news:0");
            Assert.Equal(new[] { "Open a trading account with us" }, Screen.Texts("text_dialog"));
            Phone.Tap("close:1");
            Assert.Equal(new[] { "Close" }, Screen.Texts("hide_temp"));
            Phone.Tap("close:1");
            Assert.NotEqual(0, AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(Host.TopActivity).GetInt("checkPromoOpenInNews", 0));
            Phone.Tap("next_article");
            Assert.Equal(new[] { "Gold bulls stay in control" }, Screen.Texts("textView"));
            Assert.Empty(Screen.Texts("text_dialog"));
        }

        // A crypto article is its source's page.
        [Fact]
        public void CryptoNewsOpenTheirSourcesPage()
        {
            NewsTabShowsItsFeed(4, "mainname", "Bitcoin ETF inflows grow", "Ethereum upgrade date set", "Ripple case nears its end");
            Phone.Tap("mainname:0");
            Assert.Equal("https://cryptonews.example/btc-etf", ((Android.Webkit.WebView)Phone.Find("global_content")).Loads.Last().Content);
        }

        // A forum post opens with its body; back returns to the list.
        [Fact]
        public void ForumPostsOpen()
        {
            NewsTabShowsItsFeed(6, "title_Fresh_news", "Best pairs for scalping?", "Gold at 2400 this month?", "How to set a stop loss");
            Phone.Tap("title_Fresh_news:0");
            Assert.Equal(new[] { "Forum" }, Screen.Texts("name_section"));
            Assert.Equal(new[] { "Best pairs for scalping?" }, Screen.Texts("text_title_post"));
            Assert.Contains("I scalp EURUSD and GBPUSD.", Screen.All().OfType<Android.Widget.TextView>().Select(t => t.Text));
            // Its picture opens full screen from the same secure address.
            const string picture = "https://www.newsportal.example/images/forum/p1.png";
            Screen.All().OfType<myImageClass>().Single(v => v.IsShown && Bumptech.Glide.Glide.SourceOf(v) as string == picture).PerformClick();
            Phone.Settle();
            Assert.Equal(picture, Bumptech.Glide.Glide.SourceOf((Android.Widget.ImageView)Phone.Find("PhotoView")));
            Phone.Tap("back");
            Phone.Tap("back");
            Assert.Empty(Screen.Texts("name_section"));
            Assert.Equal("Best pairs for scalping?", Screen.Texts("title_Fresh_news")[0]);
        }

        [Fact]
        public void WithoutNetworkFreshNewsShowsTheNoInternetCardWithItsRetry()
        {
            Start();
            ConnectivityManager.Connected = false;
            Phone.Tap("tablayout/1");
            Assert.Equal(new[] { "No internet connection. Check it and try again." }, Screen.Texts("no_connection_textview").Where(t => t != ""));
            Assert.NotNull(Phone.Find("no_connection_reload"));
        }
    }
}
