/*
 * Checks the rules behind the calendar, lesson-test and start-up jobs by calling the app's own
 * code directly rather than through taps. The calendar test writes the filter preference sets and
 * then reads `DownLoadService.GetCalendarData`. The lesson test starts TestingForLesson with a
 * three-question test in its intent and reads the score and the saved result. The start-up test
 * starts the screen under different locales and then with saved settings. The bank-rate test
 * compares each rate's date text with its timestamp formatted in English.
 */
using System.Linq;
using Android.App;
using Android.Content;
using AndroidX.Preference;
using bridarex;
using bridarex.Lessons;
using Device;
using Xunit;

namespace Tests
{
    /// <summary>The rules the calendar, lesson-test and start jobs rest on, through the app's own code.</summary>
    public class OtherRuleTests
    {
        [Fact]
        public void CalendarKeepsTheEventsOfTheChosenCountriesAndImportances()
        {
            var home = Screen.Start();
            var prefs = PreferenceManager.GetDefaultSharedPreferences(home);
            // Both sets are written with `Commit`, which returns only after writing, before the
            // load runs, so `GetCalendarData` sees them; an empty set applies no limit, which is
            // why the first call returns all 3 events.
            string[] Titles(string period, string[] countries, string[] importances)
            {
                prefs.Edit().PutStringSet("FilterCalendar_country", countries).PutStringSet("FilterCalendar_imp", importances).Commit();
                return DownLoadService.GetCalendarData(home, period).Select(e => e.title).ToArray();
            }
            // today: Key Rate Decision (5, high), Initial Jobless Claims (1, high), Fed Chair Speech (1, medium)
            Assert.Equal(3, Titles("today", new string[0], new string[0]).Length);
            // Country 1 holds Initial Jobless Claims and Fed Chair Speech; requiring high
            // importance as well leaves only the first.
            Assert.Equal(new[] { "Initial Jobless Claims" }, Titles("today", new[] { "1" }, new[] { "high" }));
            Assert.Equal(new[] { "Key Rate Decision", "Initial Jobless Claims" }, Titles("today", new string[0], new[] { "high" }));
            Assert.Equal(new[] { "Initial Jobless Claims", "Fed Chair Speech" }, Titles("today", new[] { "1", "2" }, new string[0]));
            // The filter flag is on once a load used a non-empty selection.
            Assert.True(Manager_Configuration.filter_calendar);
            // tomorrow: nothing of country 5 → the "no result" marker
            Assert.Equal(new[] { "selectorAnalitika" }, Titles("tomorrow", new[] { "5" }, new string[0]));
        }

        /// <summary>
        /// Each choice is an answer index, followed by a tap on NextTest to move on.
        /// </summary>
        static void Answer(params int[] choices)
        {
            foreach (int c in choices) { Phone.Tap("answer:" + c); Phone.Tap("NextTest"); }
        }

        [Fact]
        public void ALessonTestPassesAboveSixtyFivePercentAndSavesItsResult()
        {
            // Each question's answer 0 ('a') is right and answer 1 ('b') is wrong, so the choices
            // passed to Run count right answers directly.
            const string test = "[{name:'q1',answers:[{name:'a',right:'1'},{name:'b',right:'0'}]}," +
                "{name:'q2',answers:[{name:'a',right:'1'},{name:'b',right:'0'}]},{name:'q3',answers:[{name:'a',right:'1'},{name:'b',right:'0'}]}]";
            var home = Screen.Start();
            (string, string) Run(params int[] choices)
            {
                var intent = new Intent(home, typeof(TestingForLesson)).PutExtra("test", test).PutExtra("name_test", "T");
                Host.Start(typeof(TestingForLesson), intent);
                Phone.Settle();
                Answer(choices);
                var r = (Screen.Texts("header").Single(), Screen.Texts("name_nextTest").Single());
                // Closing the test after reading its results lets the next Run start a new
                // instance.
                Phone.Tap("back");
                return r;
            }
            Assert.Equal(("67%", "Test passed"), Run(0, 0, 1));   // 2 of 3 rounds to 67, above 65
            Assert.Equal("67% Test passed", PreferenceManager.GetDefaultSharedPreferences(home).GetString("TTEST", ""));
            // One right answer out of three is 33%, so it fails; all wrong gives 0% and all right
            // gives 100%.
            Assert.Equal(("33%", "Test failed"), Run(1, 0, 1));
            Assert.Equal(("0%", "Test failed"), Run(1, 1, 1));
            Assert.Equal(("100%", "Test passed"), Run(0, 0, 0));
        }

        [Fact]
        public void StartReadsTheSavedSettingsOrMakesDefaultsFromTheLocale()
        {
            // Without saved settings, a Russian locale gives language "ru", start page 0, the
            // automatic time zone, a generated user id and the device's current offset in minutes
            // (UTC+3 would be 180).
            Screen.Start("ru");
            var ru = Manager_Configuration.user_Settings;
            Assert.Equal(("ru", 0, true), (ru.language, ru.start_page, ru.avtoutc));
            Assert.False(string.IsNullOrEmpty(ru.user_id));
            Assert.Equal((int)System.TimeZoneInfo.Local.GetUtcOffset(System.DateTime.Now).TotalMinutes, ru.User_uts);

            Screen.Start("de");   // not an app language → English
            Assert.Equal("en", Manager_Configuration.user_Settings.language);

            // Saved settings win over the locale.
            PreferenceManager.GetDefaultSharedPreferences(Host.TopActivity).Edit().PutString("settings", "{language:'ru',start_page:3,user_id:'u1'}").Commit();
            // The saved JSON is written first; after the kill, the launch reads it, so its
            // language, start page and user id replace any defaults taken from the locale.
            Android.OS.Process.KillProcess(0);
            Phone.Launch();
            Assert.Equal(("ru", 3, "u1"), (Manager_Configuration.user_Settings.language, Manager_Configuration.user_Settings.start_page, Manager_Configuration.user_Settings.user_id));
        }

        [Fact]
        public void BankRatesShowTheirDayMonthAndYear()
        {
            // Each rate's date must equal its Unix timestamp converted to local time and written
            // as "dd MMMM yyyy" in English.
            var home = Screen.Start("en");
            // The rates are weeks old, so each shows its date by the rates' own pattern.
            Assert.All(DownLoadService.GetProcentRates(home), r => Assert.Equal(
                System.DateTimeOffset.FromUnixTimeSeconds(r.timestamp).ToLocalTime().ToString("dd MMMM yyyy", new System.Globalization.CultureInfo("en")), r.date));
        }
    }
}
