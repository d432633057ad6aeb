using System;
using System.Linq;
using System.Net.Http;
using Android.App;
using Android.Text.Style;
using Android.Widget;
using AndroidX.Preference;
using AndroidX.ViewPager2.Widget;
using bridarex;
using Device;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The analytics filter, reading an article, its links and images, and the back key, from HomeWindow
    /// with the backend replacement (stubs/backend/data/news.json, language "en").</summary>
    public class ArticleJobTests
    {
        static string Pref(string key) => PreferenceManager.GetDefaultSharedPreferences(Host.TopActivity).GetString(key, "");

        /// <summary>Swipes the article pager one page on, as a finger does.</summary>
        static void Swipe()
        {
            ((ViewPager2)Phone.Find("viewpager")).CurrentItem++;
            Phone.Settle();
        }

        /// <summary>Taps the link with this text in the shown article, as LinkMovementMethod hands a touch to its span.</summary>
        static void TapLink(string text)
        {
            foreach (var view in Screen.All().OfType<TextView>().Where(t => t.IsShown && t.TextFormatted is Android.Text.ISpanned))
            {
                var spans = (Android.Text.ISpanned)view.TextFormatted;
                var link = spans.GetSpans(0, spans.Length(), Java.Lang.Class.FromType(typeof(ClickableSpan))).Cast<ClickableSpan>()
                    .FirstOrDefault(s => view.Text.Substring(spans.GetSpanStart(s), spans.GetSpanEnd(s) - spans.GetSpanStart(s)) == text);
                if (link == null) continue;
                link.OnClick(view);
                Phone.Settle();
                return;
            }
            throw new ArgumentException("no link " + text);
        }

        /// <summary>The views the backend counted for an analytics article (its answer to get-analytics).</summary>
        static int Views(string id)
        {
            using var http = new HttpClient();
            var answer = JObject.Parse(http.GetStringAsync("https://api.newsportal.example/get-analytics?_format=json&_lang=en&array").Result);
            return (int)answer["result"].First(a => (string)a["id"] == id)["views"];
        }

        // The filter lists the tags and types of get-analytics-filters-params; ticking the tag EURUSD (21) and the type
        // "Technical analysis" (1) saves them, and back home the list is get-analytics&type=1&tag=21: 5001 and 5006.
        [Fact]
        public void FilterNarrowsTheAnalyticsList()
        {
            Screen.Start();
            Phone.Tap("tablayout/3");
            Phone.Tap("itemSearch");
            Assert.IsType<FilterForAnaliticNews>(Host.TopActivity);
            Assert.Equal(new[] { "EURUSD", "Gold", "Oil", "Bitcoin", "Central banks" }, Screen.Texts("title_regionSelecter"));
            Phone.Tap("title_regionSelecter:0");
            Phone.Tap("tabLayout/1");
            Assert.Equal("Technical analysis", Screen.Texts("title_regionSelecter")[0]);
            Phone.Tap("title_regionSelecter:0");
            Phone.Tap("back");

            Assert.IsType<HomeWindow>(Host.TopActivity);
            Assert.Equal(new[] { "EURUSD holds above 1.08 support", "Dollar index near resistance" }, Screen.Texts("mainname"));
            var saved = JObject.Parse(Pref("selectorAnalitika"));
            Assert.Equal(new[] { "21" }, saved["tags"].Values<string>());
            Assert.Equal(new[] { "1" }, saved["types"].Values<string>());
        }

        // The filter's error path: GetAnalitika takes a one-article answer for a placeholder, so a filter that matches only Gold's
        // 5003 shows the empty-list card (no reload button); unticking it brings the whole list back.
        [Fact]
        public void FilterMatchingOneArticleShowsTheEmptyListCard()
        {
            Screen.Start();
            Phone.Tap("tablayout/3");
            Phone.Tap("itemSearch");
            Phone.Tap("title_regionSelecter:1");
            Phone.Tap("back");
            Assert.True(Manager_Configuration.filter_analitika);
            Assert.Equal(new[] { "Nothing here yet" }, Screen.Texts("no_connection_textview").Where(t => t != ""));
            Assert.Null(Phone.Find("no_connection_reload"));

            Phone.Tap("itemSearch");
            Assert.True(((CheckBox)Phone.Find("flag_regionSelector:1")).Checked);
            Phone.Tap("title_regionSelecter:1");
            Phone.Tap("back");
            Assert.False(Manager_Configuration.filter_analitika);
            Assert.Equal(new[] { "EURUSD holds above 1.08 support", "Central banks keep rates on hold", "Gold tests record highs" },
                Screen.Texts("mainname").Take(3));
        }

        // A row opens the article pager at that article; viewed ids go to prefs, share hands out title and link,
        // the font slider saves scale_font, and leaving an article read over 5 s posts its read time (the backend
        // counts a view), while a shorter read posts nothing.
        [Fact]
        public void ReadingArticles()
        {
            Screen.Start();
            Phone.Tap("tablayout/3");
            Phone.Tap("mainname:0");
            Assert.Equal(new[] { "EURUSD holds above 1.08 support" }, Screen.Texts("header_text"));
            Assert.Contains("EURUSD keeps the 1.0800 support. A break of 1.0900 opens the way to 1.0950.\n\nWatch the US labour data.",
                Screen.All(Phone.Find("container")).OfType<TextView>().Select(t => t.Text));
            Assert.Equal("5001", Pref("ViewedAnalitika1"));

            Phone.Tap("shareIcon");
            Assert.Equal("EURUSD holds above 1.08 support\n\nRead more: https://www.newsportal.example/en/analysis/5001",
                Host.ExternalIntents.Last().GetStringExtra(Android.Content.Intent.ExtraText));

            Phone.Tap("vfont");
            ((SeekBar)Phone.Find("vseek")).Progress = 2;
            Assert.Equal(1.3f, (float)JObject.Parse(Pref("settings"))["scale_font"]);

            int before = Views("5001"), before2 = Views("5002");
            Phone.Settle(5200); // reading
            Swipe();
            Assert.Equal(new[] { "Central banks keep rates on hold" }, Screen.Texts("header_text"));
            Assert.Equal("5001:5002", Pref("ViewedAnalitika1"));
            Swipe(); // 5002 was read for less than 5 s
            Assert.Equal(new[] { "Gold tests record highs" }, Screen.Texts("header_text"));
            for (int i = 0; i < 50 && Views("5001") == before; i++) Phone.Settle(100);
            Assert.Equal(before + 1, Views("5001"));
            Assert.Equal(before2, Views("5002"));
        }
        // The oldest analytics article (5006) has an image and four links in its body; each goes where myClickableSpan
        // sends it: YouTube to the player with the id after "v=", a quote link to the quote pop-up (get-quotes-info),
        // an analysis link to that article by its number, any other link to the web view; the image opens full screen
        // with its "_source!" file.
        [Fact]
        public void LinksAndImagesOfAnArticle()
        {
            Screen.Start();
            Phone.Tap("tablayout/3");
            Phone.Tap("mainname:0");
            for (int i = 0; i < 5; i++) Swipe();
            Assert.Equal(new[] { "Dollar index near resistance" }, Screen.Texts("header_text"));

            TapLink("video review");
            Assert.Equal("dxy105", Assert.IsType<ActivityFullScreenVideo>(Host.TopActivity).Intent.GetStringExtra("id_video"));
            Phone.Tap("back");

            TapLink("Fed statement");
            Assert.IsType<FullScreenWebview>(Host.TopActivity);
            Assert.Equal("https://www.federalreserve.example/rates", Screen.All().OfType<Android.Webkit.WebView>().Single().Loads.Last().Content);
            Phone.Tap("back");

            TapLink("rates analysis");
            Assert.IsType<SelectedArticleViewByAvtorOrTag>(Host.TopActivity);
            Assert.Equal(new[] { "Central banks keep rates on hold" }, Screen.Texts("header_text"));
            // Once fetched by id, the article's block is shown and its progress bar hidden.
            Assert.DoesNotContain(Screen.All(), v => v.Id == Resource.Id.progress_bar_lin && v.IsShown || v.Id == Resource.Id.all_blok && !v.IsShown);
            Phone.Tap("back");

            TapLink("EURUSD chart");
            Assert.Equal(new[] { "Euro vs US Dollar" }, Screen.Texts("text_smol_view"));
            Assert.Matches(@"^1[.,]\d{4}$", Screen.Texts("main_quote_price").Single());
            Phone.Tap("back");

            var image = Screen.All(Phone.Find("container")).OfType<ImageView>().Single(v => v.IsShown && Bumptech.Glide.Glide.SourceOf(v) is string);
            Assert.Equal("https://forex-images.example/analytics/dxy_source!.png", Bumptech.Glide.Glide.SourceOf(image));
            image.PerformClick();
            Phone.Settle();
            Assert.IsType<FullScreenImageView>(Host.TopActivity);
            Assert.Equal("https://forex-images.example/analytics/dxy_source!.png",
                Bumptech.Glide.Glide.SourceOf((ImageView)Phone.Find("PhotoView")));
        }

        // Back closes an open modal first, then the open article (swipe view), then from the news tab goes to Other;
        // there it shows the exit snackbar, and a second back while it shows ends the app.
        [Fact]
        public void BackKeyOrder()
        {
            Screen.Start();
            Phone.Tap("tablayout/3");
            var modal = Host.TopActivity.FindViewById<ModalLayout>(Resource.Id.modal_layout);
            Phone.Tap("toolbar/1"); // the sort pop-up
            Assert.True(modal.isShown);
            Phone.Tap("back");
            Assert.False(modal.isShown);

            Phone.Tap("mainname:0");
            Assert.NotEmpty(Screen.Texts("header_text"));
            Phone.Tap("back");
            Assert.Empty(Screen.Texts("header_text"));
            Assert.Equal("EURUSD holds above 1.08 support", Screen.Texts("mainname")[0]);

            Phone.Tap("back");
            Assert.Equal(Resource.Id.navigation_other, Host.TopActivity.FindViewById<Google.Android.Material.BottomNavigation.BottomNavigationView>(Resource.Id.navigation).SelectedItemId);
            Phone.Tap("back");
            Assert.Equal(new[] { "Press back again to exit" }, Screen.Texts("snackbar_text"));
            Phone.Tap("back");
            Assert.Empty(Host.Activities);
        }
    }
}
