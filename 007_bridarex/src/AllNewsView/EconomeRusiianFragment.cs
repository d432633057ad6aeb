/*
 * Fills an article screen from an economy news model: date, header image, title and HTML body,
 * with text sizes and line spacing multiplied by the user's font scale. OnViewCreated does all the
 * binding. When a following article exists, it also shows a card that moves the enclosing
 * ViewPager2 one page forward. Tapping the header image briefly hides it and opens
 * FullScreenImageView with the image's drawable and a vertical offset. The tap handler is attached
 * in OnResume and detached in OnStop, and any NullReferenceException during setup is swallowed,
 * leaving the page partly filled.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Adapter;
using AndroidX.ViewPager2.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load.Resource.Bitmap;
using System;
using Android.Text;
using AndroidX.Core.Text;
using Android.Graphics.Drawables;
using Android.Content;

using Bumptech.Glide.Load.Resource.Gif;
using Android.Service.Notification;
using Android.Content.Res;
using Android.Widget.Inline;
using Bumptech.Glide.Request.Transition;
using System.Threading.Tasks;
using Android.Webkit;

namespace bridarex.AllNewsView
{
    class EconomeRusiianFragment : BaseViewFragment
    {
        public bridarex.Models.NextArticle next_article;
        public Zenvodex.EconomyRussia news;
        public bool from_top = false;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.ForexFragment, container, false);
        }
        /// <summary>
        /// Returns the current article's title and URL as the pair the base class asks for. It
        /// throws if news is null.
        /// </summary>
        public override (string, string) getSharedData()
        {
            return (news.title, news.url);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            try
            {
                base.OnViewCreated(view, savedInstanceState);
                // A missing model shows a not-found message and returns before initView and all
                // other binding.
                if (news == null)
                {
                    View.FindViewById<TextView>(Resource.Id.text).Text = "404 not found";
                    return;
                }
                initView();
                View.FindViewById<ScrollView>(Resource.Id.scroll).SmoothScrollTo(0, 0);

                // Extra line spacing for the title, body and next-article title, so paragraphs
                // spread further when the user enlarges the font.
                var marginBetweenParagraphs = (Resources.GetDimension(Resource.Dimension.bottom_navigation_indicator_width) * Manager_Configuration.user_Settings.scale_font);
                var datatime = View.FindViewById<TextView>(Resource.Id.date);
                datatime.Text = news.date;
                datatime.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.ShareTextSize) * Manager_Configuration.user_Settings.scale_font);
                var img = View.FindViewById<ImageView>(Resource.Id.icon);
                // Height in px is (PictureHeight + MarginTextview × 1.57) × scale. With values of
                // 200 and 10 at scale 1 that is 215.7, truncated to 215.
                img.LayoutParameters.Height = (int)((Activity.Resources.GetDimension(Resource.Dimension.PictureHeight) + Activity.Resources.GetDimension(Resource.Dimension.MarginTextview) * 1.57f) * Manager_Configuration.scale);
                // Clearing first cancels any earlier Glide request into this ImageView before the
                // new one starts.
                Glide.With(this).Clear(img);
                Glide.With(this).Load(news.first_image).Placeholder(Resource.Drawable.ic_nornetra_splash_background).FitCenter().Into(img);
                datatime = View.FindViewById<TextView>(Resource.Id.text);
                datatime.TextFormatted = HtmlCompat.FromHtml(news.title, HtmlCompat.FromHtmlModeLegacy);
                datatime.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.MediumTextSize) * Manager_Configuration.user_Settings.scale_font);
                datatime.SetLineSpacing(marginBetweenParagraphs, 0f);
                datatime = View.FindViewById<TextView>(Resource.Id.textView);
                // Removes empty paragraphs, a <br> just before </p>, a trailing <p> and every
                // </p>. For example, "<p>A<br></p><p></p><p>B</p>" becomes "<p>A<p>B".
                var data = System.Text.RegularExpressions.Regex.Replace(news.body, "<p> ?(<br>)? ?<\\/p>|<br>(?=<\\/p>)|<p>$|<\\/p>", "");
                // Turns each remaining <p> into an empty "<p></p>" pair, which FromHtml in legacy
                // mode renders as a paragraph break between the text pieces.
                data = System.Text.RegularExpressions.Regex.Replace(data, "<p>", "<p></p>");
                data = System.Text.RegularExpressions.Regex.Replace(data, "<p>", "<p></p>");
                datatime.TextFormatted = HtmlCompat.FromHtml(data, HtmlCompat.FromHtmlModeLegacy);
                datatime.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.MediumTextSize) * Manager_Configuration.user_Settings.scale_font);
                datatime.SetLineSpacing(marginBetweenParagraphs, 0f);

                if (next_article != null && next_article.title != "end")
                {
                    View.FindViewById(Resource.Id.next_article).Visibility = ViewStates.Visible;
                    View.FindViewById<TextView>(Resource.Id.author_name).Text = next_article.author_name;
                    Glide.With(Activity).Load(next_article.first_image).Transform(new CircleCrop()).Placeholder(Resource.Drawable.ic_account_circle_black_48dp).
                    Into(View.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.author_image));
                    // A null type replaces the author label with the new_article string. A type
                    // with typecoloor of -1 leaves the badge as the layout defines it; any other
                    // colour shows the badge with its text, icon and tint.
                    if (next_article.type != null)
                    {
                        if (next_article.typecoloor != -1)
                        {
                            View.FindViewById<TextView>(Resource.Id.hero_icon).Text = next_article.type;
                            View.FindViewById<TextView>(Resource.Id.hero_icon).Visibility = ViewStates.Visible;
                            View.FindViewById<TextView>(Resource.Id.hero_icon).SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(next_article.img, Activity.Theme), null, null, null);
                            AndroidX.Core.View.ViewCompat.SetBackgroundTintList(View.FindViewById<TextView>(Resource.Id.hero_icon), ColorStateList.ValueOf(new Android.Graphics.Color(next_article.typecoloor)));
                        }
                    }
                    else
                    {
                        View.FindViewById<TextView>(Resource.Id.author_name).SetText(Resource.String.new_article);
                    }

                    View.FindViewById<TextView>(Resource.Id.date_next).Text = next_article.date;
                    View.FindViewById<TextView>(Resource.Id.time).Text = next_article.title;
                    View.FindViewById<TextView>(Resource.Id.time).SetLineSpacing(marginBetweenParagraphs, 0f);
                    View.FindViewById(Resource.Id.next_article).Click += (s3, e3) =>
                    {
                        // Assumes the ViewPager2 is exactly three parents above this fragment's
                        // view. The click advances one page with smooth scrolling.
                        var parent = (ViewPager2)View.Parent.Parent.Parent;
                        parent.SetCurrentItem(parent.CurrentItem + 1, true);
                    };
                }
                else
                {
                    View.FindViewById(Resource.Id.next_article).Visibility = ViewStates.Gone;
                }
            }
            catch (NullReferenceException ex)
            {
                
            }
        }
        public override void OnStop()
        {
            base.OnStop();
            // Pairs with the attach in OnResume, so a stopped page holds no tap handler on the
            // image.
            View.FindViewById<ImageView>(Resource.Id.icon).Click -= View_Click;
        }
        /// <summary>
        /// Fire-and-forget blink: waits 100 ms on a pool thread, hides the view, waits 500 ms more,
        /// then restores full opacity. After each await it resumes on the caller's synchronization
        /// context, where Alpha is set.
        /// </summary>
        private async void changeAlpha(View selected)
        {
            await Task.Run(() => { System.Threading.Thread.Sleep(100); });
            selected.Alpha = 0f;
            await Task.Run(() => { System.Threading.Thread.Sleep(500); });
            selected.Alpha = 1f;
        }
        private void View_Click(object sender, EventArgs e)
        {
            // Only an image that has finished loading opens the viewer. The drawable is passed
            // through a static field, while the URL and offset travel in the intent.
            if (((ImageView)sender).Drawable != null)
            {
                ImageView image = (ImageView)sender;
                int[] location = new int[2];
                image.GetLocationInWindow(location);
                changeAlpha(image);
                FullScreenImageView.bitmap = image.Drawable;
                var intent = new Intent(Activity, typeof(FullScreenImageView));
                intent.PutExtra("url", news.first_image);
                intent.PutExtra("from_servise", false);
                // Offset of the image from a vertically centred position. A top at 600 px, a
                // screen of 1920 px and an image of 400 px give 600 − 760 = −160.
                intent.PutExtra("y", location[1] - (Manager_Configuration.getScreenHeight(Activity) - image.Height) / 2);
                Activity.StartActivity(intent);
                Activity.OverridePendingTransition(0, 0);
            }
        }
        public override void OnResume()
        {
            base.OnResume();
            // Removing before adding keeps exactly one handler attached, however many times the
            // fragment resumes.
            View.FindViewById<ImageView>(Resource.Id.icon).Click -= View_Click;
            View.FindViewById<ImageView>(Resource.Id.icon).Click += View_Click;
        }
    }
}
