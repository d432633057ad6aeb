/*
 * Starts the app on a reset device, checks that the home window opens on the news list, then taps
 * each bottom-navigation item and checks the fragment it puts in the container, ending back on
 * news.
 */
using AndroidX.Fragment.App;
using bridarex;
using Device;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        /// <summary>
        /// Reads whatever fragment currently fills the container, so each check sees the result of
        /// the tap before it.
        /// </summary>
        static Fragment Tab(AndroidX.AppCompat.App.AppCompatActivity home) =>
            home.SupportFragmentManager.FindFragmentById(Resource.Id.container_fragment);

        [Fact]
        public void HomeWindowOpensWithTheNewsHubAndEachTabOpensItsFragment()
        {
            var home = Assert.IsType<HomeWindow>(Screen.Start());
            Assert.IsType<ListNewsWindow>(Tab(home));
            Assert.Contains("Central banks keep rates on hold", Screen.Texts("title_top"));

            Phone.Tap("navigation_forexcalendar");
            Assert.IsType<FragmentCalendarMain>(Tab(home));
            Phone.Tap("navigation_quote");
            Assert.IsType<ListOfQuotes>(Tab(home));
            Phone.Tap("navigation_pattern");
            Assert.IsType<Fragment_Pattern_Main>(Tab(home));
            Phone.Tap("navigation_other");
            Assert.IsType<FragmentOther>(Tab(home));
            Phone.Tap("navigation_news");
            Assert.IsType<ListNewsWindow>(Tab(home));
        }
    }
}
