using System.Linq;
using bridarex;
using Device;
using Xunit;

namespace Tests
{
    /// <summary>The later news jobs, each from HomeWindow with the backend replacement.</summary>
    public class NewsLaterJobTests
    {
        /// <summary>A fresh install and process: nothing is loaded yet (the tabs keep their lists in statics).</summary>
        static void Start()
        {
            ForgetLoads();
            Screen.Start();
        }

        static void ForgetLoads()
        {
            foreach (var f in typeof(Manager_Configuration).GetFields().Where(f => f.FieldType == typeof(Manager_Configuration.StatusLoading)))
                f.SetValue(null, Manager_Configuration.StatusLoading.start);
        }

        // The humor tab lists get-humor newest first; a row opens HumorFragment with the body
        // (div dropped, each <br> a paragraph gap).
        [Fact]
        public void HumorTabListsJokesAndOpensOne()
        {
            Start();
            Phone.Tap("tablayout/8");
            Assert.Equal(new[] { "When the stop loss hits the low", "Analysts before the news" }, Screen.Texts("title_Fresh_news"));
            Assert.Equal(new[] { "Every trader knows it...", "All of them are sure..." }, Screen.Texts("body_Fresh_news"));

            Phone.Tap("title_Fresh_news:0");
            Assert.Contains("Humor", Screen.Texts("name_section"));
            Assert.Contains("Price touched my stop\n\nand went to the moon.", Screen.Texts("textView"));
        }

        // A user switches the language to Russian in Settings; back home, the news hub has the
        // Russian economy tab (index 8 of 10), listing get-russian-economy, and a row opens its body.
        [Fact]
        public void RussianEconomyTabAfterSwitchingToRussian()
        {
            Start();
            try
            {
                foreach (var tap in new[] { "navigation_other", "title:6", "settings_language", "_window_settings_lang_region_language",
                    "_choice_2_filter_languages_setting_title:1" })
                    Phone.Tap(tap);
                Assert.Equal("Русский", Screen.Texts("_window_settings_lang_region_static_propety_language_text").Single());
                foreach (var tap in new[] { "back", "back", "navigation_news", "tablayout/8" })
                    Phone.Tap(tap);
                Assert.Equal("ru", Manager_Configuration.user_Settings.language);
                Assert.Equal(new[] { "Рубль укрепился к доллару", "Инфляция замедлилась", "ЦБ сохранил ключевую ставку" }, Screen.Texts("label_Normal"));
                Assert.Equal("Экспортёры продают валюту....", Screen.Texts("text")[0]);

                Phone.Tap("label_Normal:0");
                Assert.Contains("Курс доллара снизился на фоне продаж валюты экспортёрами.", Screen.Texts("textView"));
            }
            finally
            {
                ForgetLoads(); // so that later tests do not get the lists loaded in Russian
            }
        }

        // Forex TV lists get-forex-tv-playlist (paragraph tags dropped, "&amp;" decoded); a row opens
        // VideoFragment, and its picture hands the video id to the full-screen player.
        [Fact]
        public void ForexTvListsVideosAndPlaysOne()
        {
            Start();
            Phone.Tap("tablayout/5");
            Assert.Equal(new[] { "Morning market briefing", "How to read candlesticks", "Weekly outlook: USD & JPY" }, Screen.Texts("label_Normal"));
            Assert.Equal("Key levels for today....", Screen.Texts("text")[0]);

            Phone.Tap("label_Normal:0");
            Assert.Equal(new[] { "Key levels for today...." }, Screen.Texts("textView"));
            Assert.Contains("How to read candlesticks", Screen.Texts("time"));
            Phone.Tap("icon");
            var player = Assert.IsType<ActivityFullScreenVideo>(Android.App.Host.TopActivity);
            Assert.Equal("vid01", player.Intent.GetStringExtra("id_video"));
        }

        // Photo news lists get-news-photo with each story's first tag; a row opens PhotoFragment with one
        // page a photo: its caption and its big picture.
        [Fact]
        public void PhotoNewsListsStoriesAndOpensTheirPhotos()
        {
            Start();
            Phone.Tap("tablayout/7");
            Assert.Equal(new[] { "Trading floors of the world", "Inside a gold vault" }, Screen.Texts("title_Fresh_news"));
            Assert.Equal(new[] { "Markets", "Gold" }, Screen.Texts("img_Fresh_news_1"));

            Phone.Tap("title_Fresh_news:0");
            Assert.Equal(new[] { "Trading floors of the world (1/3)", "Trading floors of the world (2/3)", "Trading floors of the world (3/3)" },
                Screen.Texts("itemNews_tv1").Where(t => t != ""));
            Assert.Equal("https://www.newsportal.example/images/photonews/6001/1_b.jpg",
                Bumptech.Glide.Glide.SourceOf((Android.Widget.ImageView)Phone.Find("story_image")));
        }

        // A push's PendingIntent starts HomeWindow with id_news "<lang>.<project>.<id>"; the article is
        // fetched by id (get-analytics-by-id, get-russian-economy-by-id) and shown over the news hub.
        [Theory]
        [InlineData("en.analysis.5001", "EURUSD holds above 1.08 support", "EURUSD keeps the 1.0800 support. A break of 1.0900 opens the way to 1.0950.\n\nWatch the US labour data.")]
        [InlineData("ru.russian-economy.3002", "Инфляция замедлилась", "Годовая инфляция замедлилась второй месяц подряд.")]
        public void PushOpensItsArticle(string idNews, string title, string body)
        {
            ForgetLoads();
            Android.App.Host.Reset();
            var intent = new Android.Content.Intent();
            intent.PutExtra("id_news", idNews);
            Android.App.Host.Start(typeof(HomeWindow), intent);
            Phone.Settle();
            Assert.Equal(new[] { title }, Screen.Texts("header_text"));
            var article = Phone.Find("container");
            Assert.Contains(body, Screen.All(article).OfType<Android.Widget.TextView>().Select(t => t.Text));
        }

        // An analytics row's author opens ListOfNewByAvtorOrTag (get-analytics&author=, with the reply's
        // total); a type chip there opens the list of that type (&type=).
        [Fact]
        public void AuthorAndTypeChipsListTheirAnalytics()
        {
            Start();
            Phone.Tap("tablayout/3");
            Phone.Tap("avtor:0");
            Assert.IsType<ListOfNewByAvtorOrTag>(Android.App.Host.TopActivity);
            Assert.Equal(new[] { "Anna Petrova" }, Screen.Texts("title"));
            Assert.Equal(new[] { "2" }, Screen.Texts("count"));
            Assert.Equal(new[] { "EURUSD holds above 1.08 support", "Brent: buy on dips" }, Screen.Texts("mainname"));

            Phone.Tap("domen:0");
            Assert.Equal(new[] { "Technical analysis" }, Screen.Texts("title"));
            Assert.Equal(new[] { "EURUSD holds above 1.08 support", "Dollar index near resistance" }, Screen.Texts("mainname"));
        }

        // Rating card: on the sixth start the top news get the rating panel at row 2; five stars open the
        // rate dialog, whose "rate" goes to the store page of the app.
        [Fact]
        public void RatingCardOnTheSixthStartLeadsToTheStore()
        {
            Start();
            try
            {
                for (int i = 0; i < 5; i++) Phone.Launch(); // the user opens the app five more times
                Assert.True(Manager_Configuration.with_like);
                var panel = Screen.All().OfType<Android.Views.ViewGroup>()
                    .First(g => Enumerable.Range(0, g.ChildCount).Any(i => g.GetChildAt(i).Id == Resource.Id.tofeed));
                panel.FindViewById(Resource.Id.but5).PerformClick();
                Phone.Settle();
                Phone.Tap("rate");
                Assert.Equal("market://details?id=" + Android.App.Host.PackageName, Android.App.Host.ExternalIntents.Last().Data.ToString());
            }
            finally
            {
                Manager_Configuration.with_like = false; // a new process starts without the panel
            }
        }

        // Open-account card: in a feed other than top news it sits at row 3 or 4; it opens the promo sheet,
        // whose button opens the account form.
        [Fact]
        public void OpenAccountCardLeadsToTheAccountForm()
        {
            Start();
            Phone.Tap("tablayout/3");
            Phone.Tap("promo_this");
            Phone.Tap("open_account");
            Assert.IsType<bridarex.OpenAcc.PersonalDataInputForOpenAccount>(Android.App.Host.TopActivity);
        }

        // Subscribe card: the forex news (8 items) get it under row 6 or 7; its manage button opens the
        // news subscription editor.
        [Fact]
        public void SubscribeCardOpensTheNewsSubscriptionEditor()
        {
            Start();
            Phone.Tap("tablayout/2");
            Phone.Tap("manage_marketnews");
            Assert.IsType<ChangeSubscribeNews>(Android.App.Host.TopActivity);
        }
    }
}
