// The news hub's forex news tab (the first commit lacks it).
using System.Threading;

namespace bridarex.News
{
    /// <summary>Forex news (get-news-forex), read marks under "ViewedForexNews1".</summary>
    class ListOfForexNews : NewsTabFragment<ForexNews>
    {
        public static ForexNews[] list;
        protected override StatusLoading Status { get => Manager_Configuration.status_newsforex; set => Manager_Configuration.status_newsforex = value; }
        protected override ForexNews[] List { get => list; set => list = value; }
        protected override string SavedKey => "ForexNews";
        protected override ForexNews[] Download() => DownLoadService.GetNewsForex(Activity, 0, new CancellationToken());
        protected override BaseAdapterPreview CreateAdapter(ForexNews[] list) => new AdapterForexNews(Activity, list, "ViewedForexNews1", Resource.Layout.Item_News_Forex, this);
    }
}
