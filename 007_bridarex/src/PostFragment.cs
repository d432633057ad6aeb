/*
 * Builds the screen for one forum post inside a fragment. OnViewCreated fills the title, date and
 * author views, then turns each HTML string in post.text_post into TextViews, with blockquote
 * sections grouped into boxes that have an accent bar. It places at most one entry of post.images
 * after each text entry and loads images through Glide. A flag, quote_togle, carries an open quote
 * from one text entry to the next. It also sets up the source link, the avatar and a "next" button
 * that moves the enclosing ViewPager2 one page on. CropHeaderTransformationAnalitic scales a
 * Bitmap either by a divisor or to a target width.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content.Resources;
using AndroidX.Core.Text;
using AndroidX.ViewPager2.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Resource.Bitmap;
using Newtonsoft.Json;
using RestSharp;

namespace bridarex
{
        internal class PostFragment : BaseViewFragment
        {
                /// <summary>
                /// Created anew in each OnViewCreated call and cancelled in OnStop, so OnStop
                /// expects OnViewCreated to have run first.
                /// </summary>
                private CancellationTokenSource cancelTokenSource;
                /// <summary>
                /// Refreshed from cancelTokenSource after each text entry is laid out.
                /// </summary>
                private CancellationToken token;
                /// <summary>
                /// Set from outside before the view is built; when it is null, or its title is
                /// "end", the next-post button is hidden.
                /// </summary>
                public ForumPost next_article;
                /// <summary>
                /// Set from outside before the view is built; when it is null, only a "404 not
                /// found" title is shown.
                /// </summary>
                public ForumPost post;

                public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                        Bundle savedInstanceState)
                {
                        // attachToRoot is false because the fragment machinery attaches the
                        // returned view to the container itself.
                        return inflater.Inflate(Resource.Layout.fragment_post, container, false);
                }

                public override void OnStop()
                {
                        base.OnStop();
                        cancelTokenSource.Cancel();
                }

                public override (string, string) getSharedData()
                {
                        // Reads post directly, so post must be non-null when this is called.
                        return (post.title, post.link);
                }


                public override void OnViewCreated(View view, Bundle savedInstanceState)
                {
                        try
                        {
                                // Made first inside the try so that OnStop has a source to cancel
                                // even if a later step throws.
                                cancelTokenSource = new CancellationTokenSource();
                                var typedValue = new TypedValue();
                                // The theme's text colour is resolved once and applied to every
                                // body TextView created below.
                                Activity.Theme.ResolveAttribute(Resource.Attribute.textColor, typedValue, true);
                                var color = new Color(typedValue.Data);
                                base.OnViewCreated(view, savedInstanceState);
                                // Everything after this point reads post's fields, so a missing
                                // post stops here with only the title text set.
                                if (post == null)
                                {
                                        view.FindViewById<TextView>(Resource.Id.text_title_post).Text = "404 not found";
                                        return;
                                }

                                initView();
                                var tf = ResourcesCompat.GetFont(Activity, Resource.Font.goblenfont_kovsh);
                                // Every generated paragraph, image and closed quote box is
                                // appended to this LinearLayout in reading order.
                                var posts_text = View.FindViewById<LinearLayout>(Resource.Id.posts_text);
                                // This single LayoutParams object, taken from the layout's
                                // template text view, is shared by every body TextView created
                                // below.
                                var params_view = ((View) View.FindViewById<TextView>(Resource.Id.text_view_text))
                                        .LayoutParameters;
                                // -1 is MATCH_PARENT and -2 is WRAP_CONTENT, so images fill the
                                // width and take the height they need; every non-smiley image
                                // shares this instance.
                                var params2 = new ActionBar.LayoutParams(-1, -2);
                                var specil_text = View.FindViewById<TextView>(Resource.Id.text_title_post_date);
                                specil_text.Text = post.date;
                                // Sizes are dimension pixels times the user's font scale; for
                                // example a 12px dimension at scale 1.3 gives 15.6px.
                                specil_text.SetTextSize(ComplexUnitType.Px,
                                        Resources.GetDimension(Resource.Dimension.post_date) *
                                        Manager_Configuration.user_Settings.scale_font);
                                var lineSpace = Resources.GetDimension(Resource.Dimension.text_view_text_spacing) *
                                                Manager_Configuration.user_Settings.scale_font;
                                var image_index = 0;
                                // Only an exact 1.3f scale pulls the date and location rows
                                // together with negative margins; any other scale sets both
                                // margins to zero.
                                if (Manager_Configuration.user_Settings.scale_font == 1.3f)
                                {
                                        ((ViewGroup.MarginLayoutParams) View.FindViewById(Resource.Id.text_title_post_date)
                                                .LayoutParameters).BottomMargin =
                                                -(int) Resources.GetDimension(Resource.Dimension.bigger_than_first);
                                        ((ViewGroup.MarginLayoutParams) View.FindViewById(Resource.Id.text_view_post_location)
                                                .LayoutParameters).TopMargin =
                                                -(int) Resources.GetDimension(Resource.Dimension.bigger_than_first);
                                }
                                else
                                {
                                        ((ViewGroup.MarginLayoutParams) View.FindViewById(Resource.Id.text_title_post_date)
                                                .LayoutParameters).BottomMargin = 0;
                                        ((ViewGroup.MarginLayoutParams) View.FindViewById(Resource.Id.text_view_post_location)
                                                .LayoutParameters).TopMargin = 0;
                                }

                                // True while a blockquote is open; it is not reset between
                                // text_post entries, so a quote opened in one entry can receive
                                // the text of the next ones.
                                var quote_togle = false;
                                specil_text = view.FindViewById<TextView>(Resource.Id.text_title_post);
                                specil_text.Text = post.title;
                                specil_text.SetTextSize(ComplexUnitType.Px,
                                        Resources.GetDimension(Resource.Dimension.text_size_m) *
                                        Manager_Configuration.user_Settings.scale_font);
                                specil_text.SetLineSpacing(lineSpace, 0);
                                specil_text = View.FindViewById<TextView>(Resource.Id.text_view_post_location);
                                specil_text.Text = post.author.name;
                                specil_text.SetTextSize(ComplexUnitType.Px,
                                        Resources.GetDimension(Resource.Dimension.text_size_s) *
                                        Manager_Configuration.user_Settings.scale_font);
                                /*******************************************************************
                        end title block
                ********************************************************************/
                                var quote_block = (RelativeLayout) null;
                                // Together with quote_block, this holds the open quote box and its
                                // inner vertical column; both are null when no quote is open.
                                var actual_text = (LinearLayout) null;
                                // After each text entry, the matching entry of post.images is
                                // tried, so text and images alternate by position.
                                foreach (var p in post.text_post)
                                {
                                        // Splits on any tag that starts with "<bl" and ends with a
                                        // quote and ">", and on "</blockquote>", so the pieces
                                        // alternate between outside and inside a quote. For
                                        // example "a<blockquote class=\"q\">Q</blockquote>b" gives
                                        // ["a", "Q", "b"]; a tag at the very start gives a leading
                                        // empty piece.
                                        var parages = Regex.Split(p, "<bl[^>]*\">|<\\/blockquote>");
                                        var length = parages.Length;
                                        // A single piece means the entry has no quote tag at all
                                        // and goes to the plain branch further down.
                                        for (var i = 0; i < length; i++)
                                                if (length > 1)
                                                {
                                                        // Empty pieces come from tags at the edges of the
                                                        // entry and only change the quote state; they never
                                                        // produce a TextView.
                                                        if (parages[i] != "")
                                                        {
                                                                var text_view = new TextView(Activity);
                                                                text_view.Typeface = tf;
                                                                text_view.LayoutParameters = params_view;
                                                                text_view.SetPadding((int) Resources.GetDimension(Resource.Dimension.quote_block_padding),
                                                                        0, (int) Resources.GetDimension(Resource.Dimension.quote_block_padding), 0);
                                                                text_view.SetTextSize(ComplexUnitType.Px,
                                                                        Resources.GetDimension(Resource.Dimension.text_size_m) *
                                                                        Manager_Configuration.user_Settings.scale_font);
                                                                text_view.SetTextColor(color);
                                                                text_view.SetLineSpacing(lineSpace, 0);
                                                                // Outside a quote the piece is plain text; inside
                                                                // one it goes into the quote box's column.
                                                                if (quote_togle == false)
                                                                {
                                                                        text_view.TextFormatted = HtmlCompat.FromHtml(parages[i], 0);
                                                                        posts_text.AddView(text_view);
                                                                        // A piece that is not the last is always followed by
                                                                        // an opening tag, so a quote box is started here; if
                                                                        // this is the last piece, no box is started.
                                                                        if (i + 1 != length)
                                                                        {
                                                                                // The box is only added to posts_text when the quote
                                                                                // closes, so its contents appear after the text that
                                                                                // precedes it.
                                                                                quote_block =
                                                                                        new RelativeLayout(Activity);
                                                                                quote_block.SetPadding(
                                                                                        (int) Resources.GetDimension(Resource.Dimension.quote_block_padding),
                                                                                        0, (int) Resources.GetDimension(Resource.Dimension.quote_block_padding),
                                                                                        0);
                                                                                quote_block.LayoutParameters =
                                                                                        new ActionBar.LayoutParams(-1, -2);

                                                                                // This narrow view becomes the coloured vertical bar
                                                                                // on the left edge of the quote.
                                                                                var back_quote = new View(Activity);
                                                                                back_quote.LayoutParameters =
                                                                                        new ActionBar.LayoutParams(
                                                                                                (int) Resources.GetDimension(Resource.Dimension.thinst_left_size_quote), -2);
                                                                                typedValue = new TypedValue();
                                                                                Activity.Theme.ResolveAttribute(
                                                                                        Resource.Attribute.colorAccent, typedValue, true);
                                                                                back_quote.Background =
                                                                                        new Android.Graphics.Drawables.ColorDrawable(new Color(typedValue.Data));
                                                                                // The id only has to be unique inside this
                                                                                // RelativeLayout so that the bar's alignment rules
                                                                                // can refer to the column.
                                                                                actual_text = new LinearLayout(Activity);
                                                                                actual_text.Id = 123;
                                                                                actual_text.LayoutParameters =
                                                                                        new ActionBar.LayoutParams(-1, -2);
                                                                                actual_text.Orientation = Orientation.Vertical;
                                                                                // These paddings are raw pixels and do not follow
                                                                                // the display density or the font scale.
                                                                                actual_text.SetPadding(32, 0, 26, 12);
                                                                                quote_block.AddView(actual_text);
                                                                                // The bar's top and bottom are aligned with the
                                                                                // column, so the bar grows with the quoted text; the
                                                                                // thin_margin values pull its ends in slightly.
                                                                                quote_block.AddView(back_quote);
                                                                                ((RelativeLayout.LayoutParams) back_quote.LayoutParameters)
                                                                                        .AddRule(LayoutRules.AlignTop, actual_text.Id);
                                                                                ((RelativeLayout.LayoutParams) back_quote.LayoutParameters)
                                                                                        .AddRule(LayoutRules.AlignBottom, actual_text.Id);
                                                                                ((RelativeLayout.MarginLayoutParams)
                                                                                        (RelativeLayout.LayoutParams) back_quote.LayoutParameters)
                                                                                        .SetMargins(0,
                                                                                                (int) Resources.GetDimension(Resource.Dimension
                                                                                                        .thin_margin), 0,
                                                                                                (int) Resources.GetDimension(Resource.Dimension
                                                                                                        .thin_margin));
                                                                                // From here on, the pieces of this and later entries
                                                                                // go into the new box until a closing tag is
                                                                                // reached.
                                                                                quote_togle = !quote_togle;
                                                                        }
                                                                }
                                                                else
                                                                {
                                                                        // Quoted text is shown in italics by wrapping it in
                                                                        // <i> before parsing.
                                                                        text_view.TextFormatted =
                                                                                HtmlCompat.FromHtml("<i>" + parages[i] + "</i>", 0);
                                                                        // The left and right padding set above is removed
                                                                        // because the quote box already provides the indent.
                                                                        text_view.SetPadding(0, 0, 0, 0);
                                                                        actual_text.AddView(text_view);
                                                                        // A quoted piece that is not the last is followed by
                                                                        // a closing tag, so the finished box is appended
                                                                        // here; if it is the last piece, the quote stays
                                                                        // open for the next entry.
                                                                        if (i + 1 != length)
                                                                        {
                                                                                quote_togle = !quote_togle;
                                                                                posts_text.AddView(quote_block);
                                                                                actual_text = null;
                                                                                quote_block = null;
                                                                        }
                                                                }
                                                        }
                                                        else if (!quote_togle)
                                                        {
                                                                // An empty piece while no quote is open opens a new
                                                                // box; for example "<blockquote
                                                                // class=\"q\">Q</blockquote>b" splits to ["", "Q",
                                                                // "b"], so index 0 opens the box, "Q" fills and
                                                                // closes it, and "b" is plain text.
                                                                quote_block = new RelativeLayout(Activity);
                                                                quote_block.SetPadding(
                                                                        (int) Resources.GetDimension(Resource.Dimension.quote_block_padding),
                                                                        0, (int) Resources.GetDimension(Resource.Dimension.quote_block_padding),
                                                                        0);
                                                                quote_block.LayoutParameters = new ActionBar.LayoutParams(
                                                                        -1, -2);

                                                                var back_quote = new View(Activity);
                                                                back_quote.LayoutParameters = new ActionBar.LayoutParams(
                                                                        (int) Resources.GetDimension(Resource.Dimension.thinst_left_size_quote), -2);
                                                                Activity.Theme.ResolveAttribute(Resource.Attribute.colorAccent,
                                                                        typedValue, true);
                                                                back_quote.Background =
                                                                        new Android.Graphics.Drawables.ColorDrawable(new Color(typedValue.Data));
                                                                actual_text = new LinearLayout(Activity);
                                                                actual_text.LayoutParameters = new ActionBar.LayoutParams(-1, -2);
                                                                actual_text.Orientation = Orientation.Vertical;
                                                                actual_text.SetPadding(32, 0, 26, 12);
                                                                quote_block.AddView(actual_text);
                                                                quote_block.AddView(back_quote);
                                                                actual_text.Id = 123;
                                                                ((RelativeLayout.LayoutParams) back_quote.LayoutParameters)
                                                                        .AddRule(LayoutRules.AlignTop, actual_text.Id);
                                                                ((RelativeLayout.LayoutParams) back_quote.LayoutParameters)
                                                                        .AddRule(LayoutRules.AlignBottom, actual_text.Id);
                                                                ((RelativeLayout.MarginLayoutParams) (RelativeLayout.LayoutParams)
                                                                        back_quote.LayoutParameters)
                                                                        .SetMargins(0,
                                                                                (int) Resources.GetDimension(Resource.Dimension.thin_margin), 0,
                                                                                (int) Resources.GetDimension(Resource.Dimension.thin_margin));
                                                                quote_togle = !quote_togle;
                                                        }
                                                        else if (i == 0)
                                                        {
                                                                // A leading empty piece while a quote is open means
                                                                // the entry starts with "</blockquote>", which
                                                                // closes a quote opened in an earlier entry; for
                                                                // example ["", "rest"] closes the box and then adds
                                                                // "rest" as plain text.
                                                                quote_togle = !quote_togle;
                                                                posts_text.AddView(quote_block);
                                                                actual_text = null;
                                                                quote_block = null;
                                                        }
                                                }
                                                else
                                                {
                                                        // An entry without quote tags follows the same
                                                        // styling, but it goes into the open quote box, in
                                                        // italics, when one was left open by an earlier
                                                        // entry.
                                                        var text_view = new TextView(Activity);
                                                        text_view.SetPadding((int) Resources.GetDimension(Resource.Dimension.quote_block_padding),
                                                                0, (int) Resources.GetDimension(Resource.Dimension.quote_block_padding), 0);
                                                        text_view.Typeface = tf;
                                                        text_view.LayoutParameters = params_view;
                                                        text_view.SetTextSize(ComplexUnitType.Px,
                                                                Resources.GetDimension(Resource.Dimension.text_size_m) *
                                                                Manager_Configuration.user_Settings.scale_font);
                                                        text_view.SetTextColor(color);
                                                        text_view.SetLineSpacing(lineSpace, 0);
                                                        if (quote_togle == false)
                                                        {
                                                                text_view.TextFormatted = HtmlCompat.FromHtml(parages[i], 0);
                                                                posts_text.AddView(text_view);
                                                        }
                                                        else
                                                        {
                                                                text_view.TextFormatted =
                                                                        HtmlCompat.FromHtml("<i>" + parages[i] + "</i>", 0);
                                                                actual_text.AddView(text_view);
                                                        }
                                                }

                                        // post.images is read by position; when image_index runs
                                        // past its end, the exception is caught and this entry
                                        // gets no image.
                                        try
                                        {
                                                // A null entry adds nothing but still advances the
                                                // index, so later images keep their pairing with
                                                // later text entries.
                                                if (post.images[image_index] != null)
                                                {
                                                        var img = new myImageClass(Activity);
                                                        // Any URL containing "smilies" is treated as an
                                                        // inline emoticon at a fixed small size, with no
                                                        // placeholder and no click handler.
                                                        if (Regex.IsMatch(post.images[image_index], "smilies"))
                                                        {
                                                                // Converts 20dp to pixels, rounding to nearest; at
                                                                // density 2.0 this gives (int)(40 + 0.5) = 40px.
                                                                var betterImageSize =
                                                                        (int) (20 * Resources.DisplayMetrics.Density + 0.5f);
                                                                img.LayoutParameters =
                                                                        new ActionBar.LayoutParams(betterImageSize, betterImageSize);
                                                                Glide.With(Context)
                                                                        .Load(post.images[image_index]).FitCenter()
                                                                        .Into(img);
                                                        }
                                                        else
                                                        {
                                                                // Adjusting the view bounds lets the full-width
                                                                // image take a height that keeps the picture's
                                                                // aspect ratio.
                                                                img.SetAdjustViewBounds(true);
                                                                var url = post.images[image_index];
                                                                img.LayoutParameters = params2;
                                                                Glide.With(Context).Load(url)
                                                                        .Placeholder(Resource.Drawable.dots_image).FitCenter().Into(img);
                                                                // The URL is stored on the view so that the click
                                                                // handler can pass it on to the full-screen viewer.
                                                                img.url = post.images[image_index];
                                                                img.Click += (sender, e) =>
                                                                {
                                                                        // Clicks before Glide has set a drawable do nothing.
                                                                        if (img.Drawable != null)
                                                                        {
                                                                                var locationFromWindow = new int[2];
                                                                                img.GetLocationInWindow(locationFromWindow);
                                                                                // Started without awaiting, so the viewer opens
                                                                                // while the thumbnail fades out briefly and then
                                                                                // back in.
                                                                                changeAlpha(img);
                                                                                // The drawable goes through a static field instead
                                                                                // of the Intent, so the viewer can show the loaded
                                                                                // picture at once.
                                                                                FullScreenImageView.bitmap = img.Drawable;
                                                                                var intent = new Intent(Activity,
                                                                                        typeof(FullScreenImageView));
                                                                                var url2 = img.url ?? "";
                                                                                intent.PutExtra("url", url2);
                                                                                // The offset of the image from where it would sit if
                                                                                // centred on the screen; for a 2000px screen, a
                                                                                // 600px image and a window top of 900, this is 900 -
                                                                                // (2000 - 600) / 2 = 200.
                                                                                intent.PutExtra("y", locationFromWindow[1] -
                                                                                        (Manager_Configuration.getScreenHeight(Activity) -
                                                                                         img.Height) / 2);
                                                                                intent.PutExtra("from_servise", true);
                                                                                Activity.StartActivity(intent);
                                                                                // Zero animations turn off the system transition
                                                                                // between the two activities.
                                                                                Activity.OverridePendingTransition(0, 0);
                                                                        }
                                                                };
                                                        }

                                                        // The index advances here when an image is added, and
                                                        // below when the entry is null.
                                                        image_index++;
                                                        // While a quote is open, the image goes inside the
                                                        // quote column instead of the main list.
                                                        if (actual_text == null)
                                                                posts_text.AddView(img);
                                                        else
                                                                actual_text.AddView(img);
                                                }
                                                else
                                                        image_index++;
                                        }
                                        catch (IndexOutOfRangeException e)
                                        {
                                        }

                                        token = cancelTokenSource.Token;
                                }

                                // The avatar is cropped to a circle and shows a placeholder until
                                // it has loaded.
                                Glide.With(Activity).Load(post.author.avatar)
                                        .Transform(new CircleCrop()).Placeholder(Resource.Drawable.dots_avatar)
                                        .Into(View.FindViewById<AppCompatImageView>(Resource.Id.post_image_row));
                                // Opens the post's link in the web view activity with a fade
                                // animation.
                                view.FindViewById<TextView>(Resource.Id.source_button).Click += (s, e) =>
                                {
                                        var intent = new Intent(Activity, typeof(FullScreenWebview));
                                        intent.PutExtra("url", post.link);
                                        StartActivity(intent);
                                        Activity.OverridePendingTransition(Resource.Animation.fade_in_and_out, 0);
                                };
                                /*******************************************************************
                        next art button start
                                ********************************************************************/
                                if (next_article != null && next_article.title != "end")
                                {
                                        // The button is set visible here and set Gone in the else
                                        // branch, so its state does not depend on the layout's
                                        // default.
                                        View.FindViewById(Resource.Id.post_next_btn).Visibility = ViewStates.Visible;
                                        View.FindViewById<TextView>(Resource.Id.post_btn_next_publisher_name).Text =
                                                next_article.author.name;
                                        Glide.With(Activity).Load(next_article.author.avatar)
                                                .Transform(new CircleCrop()).Placeholder(Resource.Drawable.dots_avatar)
                                                .Into(View.FindViewById<AppCompatImageView>(Resource.Id.post_btn_nextivity_icon));
                                        View.FindViewById<TextView>(Resource.Id.post_btn_next_date).Text =
                                                next_article.date;
                                        View.FindViewById<TextView>(Resource.Id.post_btn_next_title).Text =
                                                next_article.title;
                                        View.FindViewById<TextView>(Resource.Id.post_btn_next_title)
                                                .SetLineSpacing(lineSpace, 0);
                                        View.FindViewById(Resource.Id.post_next_btn).Click += (s3, e3) =>
                                        {
                                                // Expects the fragment's view to sit exactly three
                                                // parents below the ViewPager2; another nesting
                                                // would make this cast fail.
                                                var page = (ViewPager2) View.Parent.Parent.Parent;
                                                // Moves to the next page with a smooth scroll.
                                                page.SetCurrentItem(page.CurrentItem + 1, true);
                                        };
                                        /*******************************************************************
                                 next art button end
                                        ********************************************************************/
                                }
                                else
                                {
                                        View.FindViewById(Resource.Id.post_next_btn).Visibility = ViewStates.Gone;
                                }
                        }
                        catch (NullReferenceException e)
                        {
                                // Any null reached in the steps above hides the whole scroll view;
                                // views already added to it are hidden along with it.
                                view.FindViewById(Resource.Id.scroll_view).Visibility = ViewStates.Gone;
                        }
                }

                /// <summary>
                /// Hides the view from about 100ms after the call for about 500ms. The sleeps run
                /// on pool threads, and the awaits resume on the caller's context, so the Alpha
                /// writes happen there.
                /// </summary>
                private async void changeAlpha(View selected)
                {
                        await System.Threading.Tasks.Task.Run(() => { Thread.Sleep(100); });
                        selected.Alpha = 0;
                        await System.Threading.Tasks.Task.Run(() => { Thread.Sleep(500); });
                        selected.Alpha = 1;
                }
        }

        /// <summary>
        /// Scales a Bitmap in one of two ways, chosen by the size of the scale value.
        /// </summary>
        internal class CropHeaderTransformationAnalitic : Java.Lang.Object
        {
                private readonly float scale;

                public CropHeaderTransformationAnalitic(float scale)
                {
                        this.scale = scale;
                }

                public string Key => "x21";

                public Bitmap Transform(Bitmap source)
                {
                        Bitmap scaled = null;
                        // Below 10, scale is a divisor: scale 2 turns 800x600 into 400x300.
                        if (scale < 10)
                                scaled = Bitmap.CreateScaledBitmap(source, (int) (source.Width / scale),
                                        (int) (source.Height / scale), false);
                        else
                        {
                                // From 10 up, scale is a target width: scale 400 on a 1600px-wide
                                // source gives delta 0.25 and a 400-pixel-wide result with the
                                // height reduced by the same ratio.
                                var delta = scale / source.Width;
                                scaled = Bitmap.CreateScaledBitmap(source, (int) (source.Width * delta),
                                        (int) (source.Height * delta), false);
                        }

                        // CreateScaledBitmap can return the source itself when the size is
                        // unchanged, so the source is recycled only when a new bitmap was made.
                        if (scaled != source) source.Recycle();
                        return scaled;
                }
        }
}
