using Device;
using Xunit;

namespace Tests
{
    /// <summary>News jobs N9–N16 (jobs.md), each from HomeWindow with the backend replacement.</summary>
    public class NewsLaterJobTests
    {
        // N13: the humor tab lists get-humor newest first; a row opens HumorFragment with the body
        // (div dropped, each <br> a paragraph gap).
        [Fact]
        public void HumorTabListsJokesAndOpensOne()
        {
            Screen.Start();
            Phone.Tap("tablayout/8");
            Assert.Equal(new[] { "When the stop loss hits the low", "Analysts before the news" }, Screen.Texts("title_Fresh_news"));
            Assert.Equal(new[] { "Every trader knows it...", "All of them are sure..." }, Screen.Texts("body_Fresh_news"));

            Phone.Tap("title_Fresh_news:0");
            Assert.Contains("Humor", Screen.Texts("name_section"));
            Assert.Contains("Price touched my stop\n\nand went to the moon.", Screen.Texts("textView"));
        }
    }
}
