/*
 * Fills a forex article screen with the date, HTML body and title sized by the user's font scale,
 * an optional promotional block, and a card for the next article. OnViewCreated does all of this.
 * The promotion appears only while the static flag
 * Manager_Configuration.with_promo_open_block_in_news is on. Its close button needs two taps: the
 * first only shows a temporary label, the second records the dismissal in shared preferences and
 * rebinds the pages of the enclosing ViewPager2. OnResume scrolls the article back to the top
 * unless from_sub is set.
 */
using Android.Animation;
using Android.OS;
using Android.Runtime;
using Android.Service.Notification;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Core.Text;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.Preference;
using AndroidX.ViewPager2.Widget;
using Java.Lang;
using System;
using System.Text;
using AndroidX.ViewPager2.Adapter;
using Bumptech.Glide;
using Bumptech.Glide.Load.Resource.Bitmap;
using Android.Text;
using Android.Graphics.Drawables;
using Android.Content;
using Bumptech.Glide.Load.Resource.Gif;
using Android.Content.Res;
using Android.Widget.Inline;
using Bumptech.Glide.Request.Transition;
using Android.Graphics;
using Android.Webkit;
using Android.Media;
using View = Android.Views.View;

namespace bridarex.AllNewsView
{
    class ForexFragment : BaseViewFragment
    {
        /// <summary>
        /// Both fields use the same model type. The next article supplies the card's date, title,
        /// icon resource and tint colour, and a title of "end" hides the card.
        /// </summary>
        public ForexNews next_article, news;
        public bool is_subscribe;
        /// <summary>
        /// No code in this class sets from_sub to true, so every resume scrolls to the top.
        /// </summary>
        bool from_sub = false;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.DescriptionFragment, container, false);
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
                initView();

                var marginBetweenParagraphs = (Resources.GetDimension(Resource.Dimension.bottom_navigation_indicator_width) * Manager_Configuration.user_Settings.scale_font);
                var datatime = View.FindViewById<TextView>(Resource.Id.date);
                datatime.Text = news.date;
                datatime.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.ShareTextSize) * Manager_Configuration.user_Settings.scale_font);
                datatime = View.FindViewById<TextView>(Resource.Id.content);
                // "404" is the fallback text when the body is null. Otherwise, empty paragraphs, a
                // <br> before </p>, a trailing <p> and all </p> are removed, then each <p> becomes
                // "<p></p>" so that FromHtml separates the pieces.
                var data = "404";
                if (news.body != null)
                {
                    data = System.Text.RegularExpressions.Regex.Replace(news.body, "<p> ?(<br>)? ?<\\/p>|<br>(?=<\\/p>)|<p>$|<\\/p>", "");
                    data = System.Text.RegularExpressions.Regex.Replace(data, "<p>", "<p></p>");
                }
                datatime.TextFormatted = HtmlCompat.FromHtml(data, HtmlCompat.FromHtmlModeLegacy);

                datatime.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.MediumTextSize) * Manager_Configuration.user_Settings.scale_font);
                datatime.SetLineSpacing(marginBetweenParagraphs, 0f);
                datatime = View.FindViewById<TextView>(Resource.Id.textView);
                datatime.SetLineSpacing(marginBetweenParagraphs, 0f);
                datatime.Text = news.title;
                datatime.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.MediumTextSize) * Manager_Configuration.user_Settings.scale_font);
                // The flag is static, so turning it off from one page affects every page bound
                // afterwards.
                if (Manager_Configuration.with_promo_open_block_in_news)
                {
                    var scheta = Android.Views.LayoutInflater.From(Activity).Inflate(Resource.Layout.scheta, null, false);

                    if (Manager_Configuration.is_euro)
                    {
                        scheta.FindViewById<TextView>(Resource.Id.text_dialog).SetText(Resource.String.open_scheta_euro_p1);
                    }

                    View.FindViewById<LinearLayout>(Resource.Id.customView).AddView(scheta);
                    // Below API 23 the link label is replaced by the simpler download string.
                    if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                    {
                        scheta.FindViewById<TextView>(Resource.Id.soft).Text = Resources.GetString(Resource.String.link_for_downlod_simple);
                    }

                    scheta.FindViewById(Resource.Id.close).Click += (s, t) =>
                    {
                        // If the hide_temp label is gone, this tap shows and widens it. A tap
                        // while it is visible counts as confirmation and dismisses the whole
                        // block.
                        var tv = scheta.FindViewById<TextView>(Resource.Id.hide_temp);
                        if (tv.Visibility == ViewStates.Gone)
                        {
                            var rect = new Rect();
                            var pp = tv.Paint;
                            var paragraph_text = Resources.GetText(Resource.String.close_uppercase);
                            tv.Visibility = ViewStates.Visible;
                            pp.GetTextBounds(paragraph_text,0,paragraph_text.Length, rect);
                            // The target width is the measured text width plus 20%, so text bounds
                            // of 100 px give 120 px.
                            int width = (int)((float)rect.Width() * 1.2f);
                            var anidelta = new ShowAnimationWidth(tv, width, false, true);
                            anidelta.Duration = 200;
                            anidelta.Interpolator = new AccelerateDecelerateInterpolator();
                            anidelta.FillBefore = true;
                            tv.StartAnimation(anidelta);
                            // When the widening ends, a second animation is queued with a 4000 ms
                            // start offset. When that one ends the label is hidden again, which
                            // resets the two-tap cycle.
                            anidelta.AnimationEnd+= (sender, args) =>
                            {
                                try
                                {
                                    anidelta = new ShowAnimationWidth(tv, width, true, false);
                                    anidelta.StartOffset = 4000;
                                    anidelta.Duration =200;
                                    anidelta.RepeatMode = RepeatMode.Reverse;
                                    anidelta.Interpolator = new AccelerateDecelerateInterpolator();
                                    anidelta.FillBefore = true;

                                    tv.StartAnimation(anidelta);
                                    anidelta.AnimationEnd += (endSender, endArgs) =>
                                    {
                                        try
                                        {
                                            tv.Visibility = ViewStates.Gone;
                                        }
                                        catch (NullReferenceException) { }
                                    };
                                }
                                catch (NullReferenceException) { }
                            };
                            // The text is set after the animation has started; the width was
                            // already measured from the same string.
                            tv.Text=paragraph_text;
                            tv.RequestLayout();
                        }
                        else
                        {
                            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                            var editor = prefs.Edit();
                            // Stores the dismissal time under checkPromoOpenInNews as whole
                            // seconds since the Unix epoch, cast to int.
                            editor.PutInt("checkPromoOpenInNews", (int)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalSeconds);
                            editor.Apply();
                            Manager_Configuration.with_promo_open_block_in_news = false;
                            // Climbs the parent chain to the nearest ViewPager2 and notifies its
                            // adapter, so pages are rebound without the promotional block.
                            IViewParent pager = View.Parent;
                            while (pager != null && !(pager is ViewPager2)) pager = pager.Parent;
                            (pager as ViewPager2).Adapter.NotifyDataSetChanged();
                        }
                    };

                    // The as-cast with ?. makes this tap do nothing when the host activity is not
                    // a SwipeDismissBaseActivity.
                    scheta.FindViewById(Resource.Id.text_dialog).Click += (s, t) =>
                    {
                        try
                        {
                            (Activity as SwipeDismissBaseActivity)?.initDialogOpenSchet();
                        }
                        catch (InvalidCastException) { }
                    };
                }
                if (news == null)
                {
                    View.FindViewById<TextView>(Resource.Id.date).Text = "";
                    View.FindViewById<TextView>(Resource.Id.content).Text = "";
                    View.FindViewById<TextView>(Resource.Id.textView).Text = "404 not found";
                    return;
                }
                if (next_article != null && next_article.title != "end")
                {
                    View.FindViewById(Resource.Id.next_article).Visibility = ViewStates.Visible;
                    View.FindViewById<TextView>(Resource.Id.author_name).SetText(Resource.String.after_article);
                    View.FindViewById<TextView>(Resource.Id.date_next).Text = next_article.date;
                    View.FindViewById<TextView>(Resource.Id.time).Text = next_article.title;
                    View.FindViewById<TextView>(Resource.Id.time).SetLineSpacing(marginBetweenParagraphs, 0f);
                    ((ImageView)View.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.author_image)).SetImageResource(next_article.id_img);
                    // The card icon comes from a drawable resource id, and its background tint
                    // comes from the next article's colour value.
                    AndroidX.Core.View.ViewCompat.SetBackgroundTintList(View.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.author_image), ColorStateList.ValueOf(new Android.Graphics.Color(next_article.color)));
                    View.FindViewById(Resource.Id.next_article).Click += (s3, e3) =>
                    {
                        // Unlike the parent-walking loop used for the promotion, this assumes the
                        // ViewPager2 is exactly three parents up. It moves one page forward.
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
        public override void OnResume()
        {
            base.OnResume();
            if (!from_sub)
            {
                View.FindViewById<ScrollView>(Resource.Id.scroll).SmoothScrollTo(0, 0);
            }
        }
    }
}
