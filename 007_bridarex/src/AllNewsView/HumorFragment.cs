/*
 * Fills a humour article screen from its model: the small image, date, HTML title and HTML body,
 * with text sizes and line spacing multiplied by the user's font scale. OnViewCreated binds
 * everything and, when a following article exists, shows a card that moves the enclosing
 * ViewPager2 forward one page. Tapping the image blinks it and opens FullScreenImageView. That tap
 * handler is attached in OnResume and detached in OnStop.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Text;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Widget;
using AndroidX.AppCompat.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load.Resource.Bitmap;
using System;
using System.Text.RegularExpressions;
using Android.Widget.Inline;
using Bumptech.Glide.Load;
using Android.Webkit;
using Android.Content;
using System.Threading.Tasks;
using View = Android.Views.View;

namespace bridarex.AllNewsView
{
    class HumorFragment : BaseViewFragment
    {
        public Zenvodex.HumorNews news;
        public Models.NextArticle next_article;
        public bool from_top = false;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.ForexFragment, container, false);
        }
        public override (string, string) getSharedData()
        {
            return (news.title, news.url);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            try
            {
                base.OnViewCreated(view, savedInstanceState);
                // A null model shows "404 not found" with an empty date and returns before
                // initView, the scroll reset and all other binding.
                if (news == null)
                {
                    View.FindViewById<TextView>(Resource.Id.text).Text = "404 not found";
                    View.FindViewById<TextView>(Resource.Id.date).Text = "";
                    return;
                }
                initView();
                View.FindViewById<ScrollView>(Resource.Id.scroll).SmoothScrollTo(0, 0);
                var icon = View.FindViewById<ImageView>(Resource.Id.icon);
                // Height in px is (PictureHeightSmall + MarginTextview × 1.57) × scale, truncated.
                // The FitXy scale type then stretches whatever Glide delivers to fill that box.
                icon.LayoutParameters.Height = (int)((Activity.Resources.GetDimension(Resource.Dimension.PictureHeightSmall) + Activity.Resources.GetDimension(Resource.Dimension.MarginTextview) * 1.57f) * Manager_Configuration.scale);
                icon.SetScaleType(ImageView.ScaleType.FitXy);
                Glide.With(this).Load(news.small).Placeholder(Resource.Drawable.ic_nornetra_splash_background).FitCenter().Into(icon);
                var marginBetweenParagraphs = (Resources.GetDimension(Resource.Dimension.bottom_navigation_indicator_width) * Manager_Configuration.user_Settings.scale_font);
                var datatime = View.FindViewById<TextView>(Resource.Id.date);
                datatime.Text = news.date;
                datatime.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.ShareTextSize) * Manager_Configuration.user_Settings.scale_font);
                datatime = View.FindViewById<TextView>(Resource.Id.text);
                datatime.TextFormatted = HtmlCompat.FromHtml(news.title, HtmlCompat.FromHtmlModeLegacy);
                datatime.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.MediumTextSize) * Manager_Configuration.user_Settings.scale_font);
                datatime.SetLineSpacing(marginBetweenParagraphs, 0f);
                datatime = View.FindViewById<TextView>(Resource.Id.textView);
                datatime.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.MediumTextSize) * Manager_Configuration.user_Settings.scale_font);
                datatime.SetLineSpacing(marginBetweenParagraphs, 0f);
                // Three passes. The first drops empty paragraphs, a <br> before </p>, a trailing
                // <p> and all </p>. The second drops a <br> before </b> and a trailing <br>. The
                // third turns each <p>, and each <br> not at the end, into "<p></p>". So
                // "<p>Joke<br>line<b>x<br></b></p>" becomes "<p></p>Joke<p></p>line<b>x</b>".
                var data = Regex.Replace(news.body, "<p> ?(<br>)? ?<\\/p>|<br>(?=<\\/p>)|<p>$|<\\/p>", "");
                data = Regex.Replace(data, "<br>(?=</b>)|(<br> ?)$", "");
                data = Regex.Replace(data, "<p>|<br>(?! ?$)", "<p></p>");
                datatime.TextFormatted = HtmlCompat.FromHtml(data, HtmlCompat.FromHtmlModeLegacy);

                if (next_article != null && next_article.title != "end")
                {
                    View.FindViewById(Resource.Id.next_article).Visibility = ViewStates.Visible;
                    View.FindViewById<TextView>(Resource.Id.author_name).Text = next_article.author_name;
                    Glide.With(Activity).Load(next_article.first_image).Transform(new CircleCrop()).Placeholder(Resource.Drawable.ic_account_circle_black_48dp).
                    Into(View.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.author_image));
                    // A null type replaces the author label with humor_category. A type whose
                    // typecoloor is not -1 shows the badge with its text, icon and tint.
                    if (next_article.type != null)
                    {
                        if (next_article.typecoloor != -1)
                        {
                            View.FindViewById<TextView>(Resource.Id.hero_icon).Text = next_article.type;
                            View.FindViewById<TextView>(Resource.Id.hero_icon).Visibility = ViewStates.Visible;
                            View.FindViewById<TextView>(Resource.Id.hero_icon).SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(next_article.img, Activity.Theme), null, null, null);
                            AndroidX.Core.View.ViewCompat.SetBackgroundTintList(View.FindViewById<TextView>(Resource.Id.hero_icon), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(next_article.typecoloor)));
                        }
                    }
                    else
                    {
                        View.FindViewById<TextView>(Resource.Id.author_name).SetText(Resource.String.humor_category);
                    }

                    View.FindViewById<TextView>(Resource.Id.date_next).Text = next_article.date;
                    View.FindViewById<TextView>(Resource.Id.time).Text = next_article.title;
                    View.FindViewById<TextView>(Resource.Id.time).SetLineSpacing(marginBetweenParagraphs, 0f);
                    View.FindViewById(Resource.Id.next_article).Click += (s3, e3) =>
                    {
                        // Assumes the ViewPager2 is exactly three parents above this view. The
                        // click advances one page with smooth scrolling.
                        var parent = (ViewPager2)View.Parent.Parent.Parent;
                        parent.SetCurrentItem(parent.CurrentItem + 1, true);
                    };
                }
                else
                {
                    View.FindViewById(Resource.Id.next_article).Visibility = ViewStates.Gone;
                }
            }
            catch (NullReferenceException)
            {
            }
        }
        public override void OnStop()
        {
            base.OnStop();
            // Pairs with the attach in OnResume, so the image has no tap handler while the
            // fragment is stopped.
            View.FindViewById<ImageView>(Resource.Id.icon).Click -= View_Click;
        }
        /// <summary>
        /// Opens the viewer only once an image drawable exists. The drawable goes through a static
        /// field, and news.small and the offset go in the intent.
        /// </summary>
        private void View_Click(object sender, EventArgs e)
        {
            var video_click = (ImageView)sender;
            if (video_click.Drawable != null)
            {
                int[] loc_of_image = new int[2];
                video_click.GetLocationInWindow(loc_of_image);
                changeAlpha(video_click);
                FullScreenImageView.bitmap = ((ImageView)sender).Drawable;
                var intent = new Intent(Activity, typeof(FullScreenImageView));
                intent.PutExtra("url", news.small);
                intent.PutExtra("from_servise", false);
                // Offset from a vertically centred position: a top at 300 px, a screen of 1600 px
                // and an image of 500 px give 300 − 550 = −250.
                intent.PutExtra("y", loc_of_image[1] - (Manager_Configuration.getScreenHeight(Activity) - video_click.Height) / 2);
                Activity.StartActivity(intent);
                // Zero animations suppress the default activity transition.
                Activity.OverridePendingTransition(0, 0);
            }
        }
        /// <summary>
        /// Fire-and-forget blink: waits 100 ms on a pool thread, hides the view, waits 500 ms, then
        /// restores opacity, resuming each time on the caller's synchronization context.
        /// </summary>
        private async void changeAlpha(View selected)
        {
            await Task.Run(() => { System.Threading.Thread.Sleep(100); });
            selected.Alpha = 0f;
            await Task.Run(() => { System.Threading.Thread.Sleep(500); });
            selected.Alpha = 1f;
        }
        public override void OnResume()
        {
            base.OnResume();
            // Removing before adding keeps exactly one handler attached across repeated resumes.
            View.FindViewById<ImageView>(Resource.Id.icon).Click -= View_Click;
            View.FindViewById<ImageView>(Resource.Id.icon).Click += View_Click;
        }
    }
}
