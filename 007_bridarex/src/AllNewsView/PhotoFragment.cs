// The article page of a photo story (the first commit lacks it).
using System.Linq;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using bridarex.Models;

namespace bridarex.AllNewsView
{
    /// <summary>
    /// A photo story as a list of captioned pictures under a header with its date and title; a
    /// last empty entry becomes the teaser of the next story (AdapterPhoto draws all of them).
    /// </summary>
    class PhotoFragment : BaseViewFragment
    {
        public PhotoNews news;
        public NextArticle next_article;
        public bool from_top = false;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.Item_News_View_Photo, container, false);
        }

        public override (string, string) getSharedData()
        {
            return (news.title, news.url);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            if (news == null || news.body == null)
                return;
            var rec = (RecyclerView)view;
            rec.SetLayoutManager(new LinearLayoutManager(Activity));
            rec.SetAdapter(new AdapterPhoto(Activity, news.body.Append(null).ToArray(), m_position, news.date, news.title) { next_article = next_article });
            initView();
        }
    }
}
