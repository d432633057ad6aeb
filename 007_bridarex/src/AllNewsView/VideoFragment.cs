// The article page of a Forex TV video (the first commit lacks it).
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using AndroidX.ViewPager2.Widget;
using Bumptech.Glide;

namespace bridarex.AllNewsView
{
    /// <summary>
    /// A video's page: its picture (a tap plays the video full screen), date, title and
    /// description, and a teaser of the next video unless next_article is titled "end".
    /// </summary>
    class VideoFragment : BaseViewFragment
    {
        /// <summary>
        /// The video this page shows. It must be set before the view is created, because
        /// OnViewCreated draws nothing without it.
        /// </summary>
        public Zenvodex.VideoNews news;
        public Zenvodex.VideoNews next_article;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.Item_News_View_Video, container, false);
        }

        public override (string, string) getSharedData()
        {
            return (news.title, news.url);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            if (news == null)
                return;
            // initView runs before the fields are filled, so the header shadow follows scrolling
            // even when the teaser branch below returns early.
            initView();
            var icon = view.FindViewById<ImageView>(Resource.Id.icon);
            Glide.With(this).Load(news.first_image).Placeholder(Resource.Drawable.dap_image).Into(icon);
            icon.Click += (s, e) =>
            {
                // The full-screen player is given only the video's id under "id_video"; right_in
                // slides it in, with no exit animation for this screen.
                var intent = new Intent(Activity, typeof(ActivityFullScreenVideo));
                intent.PutExtra("id_video", news.id);
                StartActivity(intent);
                Activity.OverridePendingTransition(Resource.Animation.right_in, 0);
            };
            view.FindViewById<TextView>(Resource.Id.date).Text = news.date;
            // Title and description are HTML, decoded in legacy mode; a null description shows as
            // empty text instead of reaching FromHtml.
            view.FindViewById<TextView>(Resource.Id.text).TextFormatted = HtmlCompat.FromHtml(news.title, HtmlCompat.FromHtmlModeLegacy);
            view.FindViewById<TextView>(Resource.Id.textView).TextFormatted = HtmlCompat.FromHtml(news.description ?? "", HtmlCompat.FromHtmlModeLegacy);

            var next = view.FindViewById(Resource.Id.next_article);
            // A next item titled "end" marks the last video, so it is handled like a missing one:
            // the teaser is hidden and the method stops.
            if (next_article == null || next_article.title == "end")
            {
                next.Visibility = ViewStates.Gone;
                return;
            }
            next.Visibility = ViewStates.Visible;
            view.FindViewById<TextView>(Resource.Id.date_next).Text = next_article.date;
            view.FindViewById<TextView>(Resource.Id.time).Text = next_article.title;
            Glide.With(this).Load(next_article.first_image).Placeholder(Resource.Drawable.dap_image).Into(view.FindViewById<ImageView>(Resource.Id.author_image));
            next.Click += (s, e) =>
            {
                // Walks three parents up from this page's view to reach the ViewPager2 that holds
                // it, then scrolls smoothly to the following page; the cast relies on exactly that
                // nesting depth.
                var pager = (ViewPager2)View.Parent.Parent.Parent;
                pager.SetCurrentItem(pager.CurrentItem + 1, true);
            };
        }
    }
}
