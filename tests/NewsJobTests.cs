using System.IO;
using Device;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
    public class NewsJobTests
    {
        readonly ITestOutputHelper output;
        public NewsJobTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void Probe()
        {
            Screen.Start();
            var r = bridarex.DownLoadService.GetFreshNews(Android.App.Host.TopActivity);
            File.WriteAllText("/tmp/jnews_probe2.txt", Newtonsoft.Json.JsonConvert.SerializeObject(r));
            Phone.Tap("tablayout/1");
            Phone.Settle(3000);
            var w = new StringWriter(); Phone.Print(w); File.WriteAllText("/tmp/jnews_probe.txt", w.ToString());
        }
    }
}
