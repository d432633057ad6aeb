// The news hub's photo news tab (the first commit lacks it).
using System.Threading;

namespace bridarex.News
{
    /// <summary>Photo stories (get-news-photo); read marks are shared with analytics.</summary>
    class ListOfPhotoNews : NewsTabFragment<PhotoNews>
    {
        public static PhotoNews[] list;
        protected override StatusLoading Status { get => Manager_Configuration.status_newsphoto; set => Manager_Configuration.status_newsphoto = value; }
        protected override PhotoNews[] List { get => list; set => list = value; }
        protected override string SavedKey => "PhotoNews";
        protected override PhotoNews[] Download() => DownLoadService.GetNewsPhoto(Activity, 0, new CancellationToken());
        protected override BaseAdapterPreview CreateAdapter(PhotoNews[] list) => new AdapterPhotoNews(Activity, list, "ViewedAnalitika1", Resource.Layout.item_technical_extended, this, "PhotoNews");
    }
}
