/*
 * Exercises the news download helpers, the request wrapper and the list adapters by calling them
 * directly, each test starting a fresh app through NewsJobTests.Start. Preferences written with
 * Pref decide which articles count as viewed and which authors or types the analytics request asks
 * for. Setting ConnectivityManager.Connected to false drives the offline paths, and the later
 * tests mix direct calls with taps on the home screen.
 */
using System.Linq;
using Android.Content;
using Android.Net;
using Android.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using bridarex;
using Device;
using Xunit;

namespace Tests
{
    // The rules the news jobs rest on, called directly.
    public class NewsRuleTests
    {
        const string Api = "https://api.newsportal.example/";
        /// <summary>
        /// Commit writes the preference synchronously, so the download call that follows reads the
        /// new value.
        /// </summary>
        static void Pref(Context ctx, string key, string value) => PreferenceManager.GetDefaultSharedPreferences(ctx).Edit().PutString(key, value).Commit();

        [Fact]
        public void Mt5RequestUnwrapsTheEnvelopeAndMapsFailures()
        {
            var ctx = NewsJobTests.Start();
            var r = new MT5Request();
            // With the key "result", the wrapper returns that field of the JSON envelope, here a
            // domain string.
            Assert.StartsWith("https://www.", r.GetSyncMT5Request(ctx, Api + "get-obtefen-domain?_format=json", "result"));
            Assert.StartsWith("{\"status\":\"ok\"", r.GetSyncMT5Request(ctx, Api + "get-humor-by-id?_format=json&id=4001&array", "")); // "" = the raw body
            // An envelope whose status is "error" becomes the "badgateaway" marker instead of a
            // value.
            Assert.Equal("badgateaway", r.GetSyncMT5Request(ctx, Api + "get-humor-by-id?_format=json&id=1&array", "result")); // status:"error"
            // The id that succeeded above now yields "nointernet", so the connectivity check takes
            // precedence over the request itself.
            ConnectivityManager.Connected = false;
            Assert.Equal("nointernet", r.GetSyncMT5Request(ctx, Api + "get-humor-by-id?_format=json&id=4001&array", "result"));
        }

        [Fact]
        public void FreshNewsPagesWithFromAndMarksViewedArticles()
        {
            var ctx = NewsJobTests.Start();
            // Viewed ids are stored colon-separated, and only these two articles should come back
            // flagged as viewed.
            Pref(ctx, "ViewedAnalitika1", "5002:4001");
            var first = DownLoadService.GetFreshNews(ctx);
            // The descending string sort puts "5002" before "4001", so the check does not depend
            // on the feed's own order.
            Assert.Equal(new[] { "5002", "4001" }, first.Where(x => x.viewed).Select(x => x.article_id).OrderByDescending(x => x));
            var cut = first[2].timestamp;
            var older = DownLoadService.GetFreshNews(ctx, cut - 1);
            // The page fetched with cut - 1 must equal everything after the first three items, so
            // the from value pages backwards by timestamp.
            Assert.Equal(first.Skip(3).Select(x => x.article_id), older.Select(x => x.article_id));
        }

        [Fact]
        public void AnalyticsSelectorFiltersTheRequestByAuthorAndType()
        {
            var ctx = NewsJobTests.Start();
            Pref(ctx, "selectorAnalitika", "{\"avtors\":[\"12\"],\"types\":[],\"tags\":[]}");
            // The selector holds only author "12", and exactly two articles are expected.
            Assert.Equal(new[] { "5002", "5005" }, DownLoadService.GetAnalitika(ctx, 0, default).Select(x => x.article_id));
            Pref(ctx, "selectorAnalitika", "{\"avtors\":[],\"types\":[\"1\"],\"tags\":[]}");
            Assert.Equal(new[] { "5001", "5006" }, DownLoadService.GetAnalitika(ctx, 0, default).Select(x => x.article_id));
        }

        [Fact]
        public void ArticleGroupsAreHeadedTodayYesterdayOrEarlier()
        {
            NewsJobTests.Start();
            Phone.Tap("tablayout/1");
            // Takes the visible list whose adapter is BaseAdapterPreview, which tab 1 shows.
            var rec = Screen.All().OfType<RecyclerView>().First(r => r.IsShown && r.GetAdapter() is BaseAdapterPreview);
            var adapter = (BaseAdapterPreview)rec.GetAdapter();
            // Overwrites one item's date, then creates and binds a header holder as the
            // RecyclerView would, and returns the header's ddate text.
            string Header(int position, string date)
            {
                adapter.list[position].date = date;
                var holder = adapter.onCreateHeaderViewHolder(rec);
                adapter.onBindHeaderViewHolder(holder, position);
                return holder.ItemView.FindViewById<TextView>(Resource.Id.ddate).Text;
            }
            // The today and yestday strings plus a time select the first two headings, and a fixed
            // "12 May" stands for any other day.
            Assert.Equal(new[] { "Today", "Yesterday", "Earlier" },
                new[] { Header(0, Manager_Configuration.today + " 9:00"), Header(1, Manager_Configuration.yestday + " 9:00"), Header(2, "12 May") });
        }

        // A top feed photo item without a body opens as a photo page with no photos.
        [Fact]
        public void ATopPhotoItemWithoutABodyOpensAnEmptyPhotoPage()
        {
            var home = (AndroidX.Fragment.App.FragmentActivity)NewsJobTests.Start();
            // The pager gets a single TopNews item with a content type and a title but no body.
            var pager = new BaseAdapterView(home.SupportFragmentManager, home.Lifecycle, new MainNews[] { new bridarex.Zenvodex.TopNews { content_type = "12395", title = "Photos" } }, "TopNews", home);
            Assert.Empty(Assert.IsType<bridarex.AllNewsView.PhotoFragment>(pager.CreateFragment(0)).news.body);
        }

        [Fact]
        public void TheErrorCardsRetryShowsTheListOnceTheBackendAnswers()
        {
            NewsJobTests.Start();
            // Opening the tab while offline makes the list show its error card. Connectivity is
            // restored before the reload tap.
            ConnectivityManager.Connected = false;
            Phone.Tap("tablayout/1");
            ConnectivityManager.Connected = true;
            Phone.Tap("no_connection_reload");
            Assert.Equal("EURUSD holds above 1.08 support", Screen.Texts("title_Fresh_news").First(t => t != ""));
        }

        [Fact]
        public void ClosingThePromoCardInOneTabDropsItInTheOthers()
        {
            NewsJobTests.Start();
            Phone.Tap("tablayout/3");
            Assert.Equal(new[] { "Open a trading account" }, Screen.Texts("promo_this"));
            Phone.Tap("tablayout/2");
            Phone.Tap("delete_marketnews");   // the first tap asks, the second confirms
            Phone.Tap("delete_marketnews");
            Assert.Empty(Screen.Texts("promo_this"));
            Phone.Tap("tablayout/3");
            Assert.Empty(Screen.Texts("promo_this"));
        }
    }
}
