/*
 * Walks the calendar and Other-tab screens the way a user reaches them from HomeWindow, checking
 * what each screen shows. The calendar, glossary and settings tests reset shared
 * `Manager_Configuration` state before tapping, so each page loads again instead of showing the
 * previous test's data. The settings test reads the saved "settings" JSON back after each change,
 * and it restarts the app to check that the start page is kept. The theme steps run last in that
 * test because leaving the theme screen after a change ends the process.
 */
using System.Linq;
using Android.Webkit;
using AndroidX.CoordinatorLayout.Widget;
using Android.Widget;
using bridarex;
using bridarex.Lessons;
using bridarex.Settings;
using Device;
using Xunit;

namespace Tests
{
    /// <summary>The calendar and Other-tab jobs, each started from HomeWindow as a user does.</summary>
    public class OtherJobTests
    {
        /// <summary>A fresh process: the calendar pages load again instead of reusing the last test's lists.</summary>
        static void FreshCalendar() =>
            Manager_Configuration.status_calendar_soon = Manager_Configuration.status_calendar_yesterday = Manager_Configuration.status_calendar_today =
            Manager_Configuration.status_calendar_tomorrow = Manager_Configuration.status_calendar_current_week = Manager_Configuration.status_calendar_next_week = Manager_Configuration.StatusLoading.start;

        [Fact]
        public void CalendarTabsShowTheEventsOfTheirDayAndAFailedAnswerShowsItsCard()
        {
            // The calendar statuses are reset after the screen starts, so the first tap on the
            // calendar tab loads its pages again.
            Screen.Start();
            FreshCalendar();
            Phone.Tap("navigation_forexcalendar");
            Phone.Tap("tabLayout/3");   // tomorrow: the two events one day ahead, in time order
            var titles = Screen.Texts("txt_title");
            Assert.Equal(2, titles.Count);
            Assert.StartsWith("House Price Index", titles[0]);
            Assert.StartsWith("Nonfarm Payrolls", titles[1]);
            // The shown times follow the same order as the titles, so the earlier event is first.
            Assert.Equal(new[] { "6:00", "12:30" }, Screen.Texts("txt_date"));

            // A row opens the event's sheet over the list.
            Phone.Tap("txt_title:0");
            // The sheet's texts are searched only inside the last CoordinatorLayout, so the list's
            // own txt_title rows don't make `Single` throw.
            var sheet = Screen.All().OfType<CoordinatorLayout>().Last();
            Assert.StartsWith("House Price Index", Screen.All(sheet).OfType<TextView>().Single(t => t.Id == Resource.Id.txt_title).Text);
            Assert.EndsWith(", United Kingdom", Screen.All(sheet).OfType<TextView>().Single(t => t.Id == Resource.Id.txt_date).Text);

            // A calendar push opens the calendar with the event's sheet.
            Android.App.Host.Reset();
            // `Host.Reset` starts a new process, and the calendar statuses must be reset again;
            // otherwise the pushed event's page would reuse the lists loaded above.
            FreshCalendar();
            var intent = new Android.Content.Intent();
            // The "id_news" extra carries the event the push points at; HomeWindow reads it from
            // its starting intent.
            intent.PutExtra("id_news", "en.forex-calendar.101");
            Android.App.Host.Start(typeof(HomeWindow), intent);
            // The event loads asynchronously, so the test settles up to 50 times and stops as soon
            // as its title appears; the next assert reports the failure if it never does.
            for (int i = 0; i < 50 && Screen.Texts("title").All(t => !t.StartsWith("Consumer Price Index")); i++) Phone.Settle(200);
            Assert.StartsWith("Consumer Price Index", Screen.Texts("title").Single(t => t.StartsWith("Consumer")));
            Assert.EndsWith(", United States", Screen.Texts("date").Single());

            Screen.Start();
            FreshCalendar();
            // Going offline before the tab opens makes every calendar page fail, so each shows the
            // same error card; `Distinct` folds those repeats into one text, and no row has a
            // title.
            Android.Net.ConnectivityManager.Connected = false;
            Phone.Tap("navigation_forexcalendar");
            Assert.Equal(new[] { "No internet connection" }, Screen.Texts("txt_source").Distinct());
            Assert.DoesNotContain(Screen.Texts("txt_title"), t => t != "");
        }

        [Fact]
        public void OtherMenuRowsOpenTheirScreens()
        {
            Screen.Start();
            Phone.Tap("navigation_other");
            Assert.Equal(new[] { "Watch", "Converter", "Bank rates", "Glossary", "Books", "Subscriptions", "Settings" }, Screen.Texts("title"));
            var screens = new System.Collections.Generic.List<System.Type>();
            // Rows 3 to 6 are Glossary, Books, Subscriptions and Settings in the list checked just
            // above. Tapping back after each one returns to the Other menu, so the next row index
            // still points at the right entry.
            foreach (int row in new[] { 3, 4, 5, 6 })
            {
                Phone.Tap("title:" + row);
                screens.Add(Android.App.Host.TopActivity.GetType());
                Phone.Tap("back");
            }
            Assert.Equal(new[] { typeof(GlossaryView), typeof(ListOfBooks), typeof(ListOfSubscribe), typeof(BaseSettingsView) }, screens);
            // Lessons are opened from this separate view, not from a menu row.
            Phone.Tap("simmple_browser");
            Assert.IsType<ListOfLessons>(Android.App.Host.TopActivity);
        }

        [Fact]
        public void GlossaryIsNarrowedByTheSearchTextAndARowShowsItsMeaning()
        {
            Screen.Start();
            // Resetting the glossary status makes it load its 14 entries again instead of keeping
            // a list narrowed by an earlier run.
            Manager_Configuration.status_glossary = Manager_Configuration.StatusLoading.start;
            Phone.Tap("navigation_other");
            Phone.Tap("title:3");
            Assert.Equal(14, Screen.Texts("glossary_name").Count);
            Phone.Tap("btnSearch");
            ((EditText)Phone.Find("editSearch")).Text = "MAR";
            // Settling lets the search text take effect before the rows are read.
            Phone.Settle();
            Assert.Equal(new[] { "Margin", "Margin call" }, Screen.Texts("glossary_name"));
            // In the narrowed list, index 1 is "Margin call", so its dialog must name that entry.
            Phone.Tap("glossary_name:1");
            Assert.Equal(new[] { "Margin call" }, Screen.Texts("glossary_dialph_name"));
            Assert.StartsWith("A warning from the broker", Screen.Texts("glossary_dialph_description").Single());
        }

        [Fact]
        public void ABookOpensItsDetail()
        {
            Screen.Start();
            Phone.Tap("navigation_other");
            Phone.Tap("title:4");
            // The second book's name and author are read from the list, so the detail check
            // compares against whatever the list shows rather than fixed strings.
            string name = Screen.Texts("book_text")[1], author = Screen.Texts("book_img_text")[1];
            Phone.Tap("book_text:1");
            Assert.IsType<SelectedBookDetail>(Android.App.Host.TopActivity);
            Assert.Equal(new[] { name }, Screen.Texts("name_book"));
            Assert.Equal(new[] { author }, Screen.Texts("textvARTOR"));
            // A rating under 40 shows a full, a three-quarter and a half star, each on its own view.
            Assert.Equal(new[] { Resource.Drawable.ic_star, Resource.Drawable.ic_star_half_full, Resource.Drawable.ic_star_half }, new[] { "star1", "star2", "star3" }.Select(id => ((Android.Widget.ImageView)Phone.Find(id)).ImageResource));
        }

        [Fact]
        public void ALessonShowsItsPagesAndItsTestIsScored()
        {
            Screen.Start();
            Phone.Tap("navigation_other");
            Phone.Tap("simmple_browser");
            // Each lesson section shows its lesson count; tapping index 0 opens the section that
            // has two lessons.
            Assert.Equal(new[] { "2 lessons", "1 lesson" }, Screen.Texts("count"));
            Phone.Tap("count:0");
            Assert.Equal(new[] { "The currency market", "Your first trade" }, Screen.Texts("name"));
            Phone.Tap("name:0");
            // `Loads.Last()` is the most recent content loaded into the WebView, which is the
            // first lesson page.
            Assert.Contains("Forex is the global market", ((WebView)Phone.Find("webViewLesson")).Loads.Last().Content);
            Phone.Tap("layoutNext");
            // One Next moves to page 2 of 2, so the second Next, on the last page, opens the
            // lesson's test.
            Assert.Equal("2 of 2", Screen.Texts("textView_progress").Single());
            Phone.Tap("layoutNext");
            Assert.IsType<TestingForLesson>(Android.App.Host.TopActivity);
            Phone.Tap("answer:0");     // right
            Phone.Tap("NextTest");
            Phone.Tap("answer:1");     // wrong
            Phone.Tap("NextTest");
            // With one of two answers right the score is 50%, below the pass mark that
            // OtherRuleTests checks (above 65%), so the test fails.
            Assert.Equal("50%", Screen.Texts("header").Single());
            Assert.Equal("Test failed", Screen.Texts("name_nextTest").Single());
        }

        /// <summary>
        /// Parses the "settings" JSON from the default preferences each time it is called, so every
        /// assert sees what was saved at that moment; if the key is missing, the "" fallback makes
        /// `JObject.Parse` throw.
        /// </summary>
        static Newtonsoft.Json.Linq.JObject SavedSettings() => Newtonsoft.Json.Linq.JObject.Parse(
            AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(Android.App.Host.TopActivity).GetString("settings", ""));

        [Fact]
        public void SettingsKeepTheTimeZoneTheStartPageAndTheTheme()
        {
            Screen.Start();
            Phone.Tap("navigation_other");
            Phone.Tap("title:6");
            // Language and region: the automatic time zone goes off, and the picked offset shows and is kept in minutes.
            Phone.Tap("settings_language");
            Phone.Tap("_window_settings_lang_region_layout_checkbox");
            Assert.False((bool)SavedSettings()["avtoutc"]);
            Phone.Tap("_window_settings_lang_region_utc_layout");
            Phone.Tap("_choice_2_filter_languages_setting_title:22");   // +5:30
            Assert.Equal("+5:30", Screen.Texts("_window_settings_lang_region_static_propety_UTC_text").Single());
            // The offset is stored in minutes: +5:30 is 5 × 60 + 30 = 330.
            Assert.Equal(330, (int)SavedSettings()["User_uts"]);
            Phone.Tap("back");

            Phone.Tap("settings_start_page");
            Phone.Tap("_choice_2_filter_languages_setting_title:1");   // Calendar
            // The process is killed and the in-memory settings are replaced with a new object, so
            // the relaunch must read the start page from the saved preferences rather than reuse
            // memory.
            Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
            Manager_Configuration.user_Settings = new User_Settings();
            var home = (HomeWindow)Phone.Launch();
            // Row 1 of the start-page list is Calendar, so the relaunched HomeWindow opens with
            // the calendar fragment in its container.
            Assert.IsType<FragmentCalendarMain>(home.SupportFragmentManager.FindFragmentById(Resource.Id.container_fragment));

            // The theme screen (last: leaving it after a theme change ends the process).
            Phone.Tap("navigation_other");
            Phone.Tap("title:6");
            Phone.Tap("settings_theme");
            Assert.Equal(new[] { "System", "Light", "Dark" }, Screen.All(Phone.Find("tabLayout1")).OfType<TextView>().Select(t => t.Text));
            Assert.Equal(new[] { "Automatic theme", "Text size", "Compact news list" }, Screen.Texts("ifz9x9oi"));
            Phone.Tap("font");
            // The "font" row opens ChangeFisrtPageWindow; back returns to the theme screen.
            Assert.IsType<ChangeFisrtPageWindow>(Android.App.Host.TopActivity);
            Phone.Tap("back");
            Phone.Tap("autotheme");
            Assert.True(((AndroidX.AppCompat.Widget.SwitchCompat)Phone.Find("switcher")).Checked);
            Assert.True((bool)SavedSettings()["avttheme"]);
            // Picking tab 2 (Dark) switches the automatic theme off and saves the dark style, as
            // the two asserts below check.
            Phone.Tap("tabLayout1/2");
            Assert.False(((AndroidX.AppCompat.Widget.SwitchCompat)Phone.Find("switcher")).Checked);
            Assert.Equal((false, Resource.Style.DarkAppTheme), ((bool)SavedSettings()["avttheme"], (int)SavedSettings()["tema"]));
        }
    }
}
