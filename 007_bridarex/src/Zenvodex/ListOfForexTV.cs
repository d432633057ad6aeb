// The news hub's Forex TV tab (the first commit lacks it).
using System.Threading;
using bridarex.News;
using Newtonsoft.Json.Linq;

namespace bridarex.Zenvodex
{
    /// <summary>
    /// The Forex TV playlist (get-forex-tv-playlist). It pages by the server's token, so next is
    /// kept beside the list; the saved copy holds both.
    /// </summary>
    class ListOfForexTV : NewsTabFragment<VideoNews>
    {
        public static VideoNews[] list;
        public static string next = "";
        protected override StatusLoading Status { get => Manager_Configuration.status_Video; set => Manager_Configuration.status_Video = value; }
        protected override VideoNews[] List { get => list; set => list = value; }
        protected override string SavedKey => "VideoNews";

        protected override VideoNews[] Download() => Keep(DownLoadService.GetVideo(Activity, "", new CancellationToken()));
        protected override VideoNews[] FromSaved(string json) => Keep(JObject.Parse(json).ToObject<pocketVideoNews>());

        static VideoNews[] Keep(pocketVideoNews page)
        {
            next = page.next ?? "";
            return page.news;
        }

        protected override BaseAdapterPreview CreateAdapter(VideoNews[] list) => new AdapterVideoNews(Activity, list, "ViewedVideoNews1", Resource.Layout.item_technical_extended, next, this);
    }
}
