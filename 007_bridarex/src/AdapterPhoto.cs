/*
 * Binds a photo-article gallery to a RecyclerView. Row 0 shows the article date and title above
 * its image. Other rows show an image with a caption and body text split out of the entry's HTML
 * description, and a null last entry becomes a teaser for the next article. The constructor
 * captures the context and a font-scaled line spacing that every text binding reuses. A tap routed
 * back into onClick hands the row's current drawable to FullScreenImageView through a static field
 * before starting that activity, so the viewer has an image to show while it loads the big URL.
 */
using System;
using Android.Content;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using Java.Util;
using static Android.Content.Res.Resources;
using static Android.Graphics.BlurMaskFilter;
using System.Threading;
using System.Threading.Tasks;
using Bumptech.Glide.Load.Resource.Drawable;
using AndroidX.Core.Text;
using Android.Text;
using Android.Graphics;
using Android.App;
using Bumptech.Glide.Load.Resource.Gif;
using Bumptech.Glide.Load.Resource.Bitmap;
using AndroidX.AppCompat.Widget;
using ApplicationObject = Android.App.Application;
using ApplicationProvider = Android.App.Application;
using FragmentActivity = AndroidX.Fragment.App.FragmentActivity;
using AndroidX.ViewPager.Widget;
using AndroidX.ViewPager2.Widget;
using View = Android.Views.View;
using AndroidX.Core.View;
using Android.Graphics.Drawables;
using bridarex.Models;

namespace bridarex
{
    class AdapterPhoto : AndroidX.RecyclerView.Widget.RecyclerView.Adapter, IClickListener
    {
        /// <summary>
        /// Entries may be null; a null entry at the last index is rendered as the next-article
        /// teaser instead of a photo.
        /// </summary>
        public body[] list;
        Android.Content.Context context;
        float spacing;
        string date;
        string tittle;
        /// <summary>
        /// Read only when binding the teaser row; when it is null or its title is "end", the
        /// teaser's clickable block is hidden.
        /// </summary>
        public NextArticle next_article;
        public bool is_subscribe=false;

        /// <summary>
        /// Item ids are simply the adapter position, so they change whenever rows shift.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public AdapterPhoto(Android.Content.Context _context, body[] _list, int _m_position, string date, string tittle)
        {
            // Extra line spacing in pixels, grown with the user's font scale; e.g. a 4px dimension
            // at scale 1.25 gives 5px per line.
            spacing = _context.Resources.GetDimension(Resource.Dimension.spacing) * Manager_Configuration.user_Settings.scale_font;
            list = _list;
            context = _context;
            this.tittle = tittle;
            this.date = date;
        }

        public override int ItemCount => list.Length;

        /// <summary>
        /// Blinks the tapped image: after 100 ms it becomes invisible and 500 ms later visible
        /// again. The sleeps run on worker threads, so the UI thread is not blocked while waiting.
        /// </summary>
        async void changeAlpha(View selected)
        {
            await Task.Run(() =>
            {
                Thread.Sleep(100);
            });
            selected.Alpha=0f;
            await Task.Run(() =>
            {
                Thread.Sleep(500);
            });
            selected.Alpha = 1f;

        }
        /// <summary>
        /// Does nothing unless the entry is non-null and its image has already produced a drawable,
        /// because that drawable is what the full-screen viewer shows first.
        /// </summary>
        public void onClick(View view, int position)
        {
            if (list[position] != null)
            {
                if(view.FindViewById<ImageView>(Resource.Id.story_image).Drawable!=null)
                {
                    var im = view.FindViewById<ImageView>(Resource.Id.story_image);
                    // Passed through a static field, so it must be assigned before StartActivity.
                    FullScreenImageView.bitmap = im.Drawable;
                    int[] location = new int[2];
                    im.GetLocationInWindow(location);
                    changeAlpha(im);
                    var intent = new Android.Content.Intent(context as Android.App.Activity, typeof(FullScreenImageView));
                    intent.PutExtra("url", list[position].big);
                    intent.PutExtra("from_servise", false);
                    // Offset of the image top from where a vertically centred image of the same
                    // height would sit; e.g. top 300, screen 2000, height 600 gives 300 - (1400 /
                    // 2) = -400.
                    intent.PutExtra("y", location[1] - (Manager_Configuration.getScreenHeight(context as Android.App.Activity) - im.Height) / 2);
                    
                    (context as Android.App.Activity).StartActivity(intent);
                    (context as Android.App.Activity).OverridePendingTransition(0, 0);
                }
            }
        }
        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {

            View view = holder.ItemView;
            // Recycled holders may still carry a previous row's load or image, so Glide is cleared
            // for this view before anything else.
            var img = view.FindViewById<ImageView>(Resource.Id.story_image);
            if (img != null)
                Glide.With(context).Clear(img);
            if (list[position] != null)
            {

                try
                {

                    if (img != null)
                    {
                        string imgUrl = list[position].big;



                         // Loads the large image with a 200 ms cross-fade, showing a placeholder
                         // until it arrives, scaled to fit inside the view.
                         Glide.With(context).Load(imgUrl).Transition(DrawableTransitionOptions.WithCrossFade(200)).Placeholder(Resource.Drawable.little_img).FitCenter().Into(img);

                    }

                    
                    TextView text12 = view.FindViewById<TextView>(Resource.Id.photo_text);


                    text12.SetTextSize(Android.Util.ComplexUnitType.Px, context.Resources.GetDimension(Resource.Dimension.photo_text_size) * Manager_Configuration.user_Settings.scale_font);

                    text12.SetLineSpacing(spacing, 0);

                    string str = list[position].description;
                    // The description is split with greedy regexes. Closing </p> tags are dropped,
                    // then the longest "<p>…> <p>" run on one line is taken as the caption. For
                    // "<p><b>Cap</b></p><p>Body</p>", the stripped text is "<p><b>Cap</b><p>Body"
                    // and the match is "<p><b>Cap</b><p>", which leaves caption "Cap" and body
                    // "Body".
                    str = System.Text.RegularExpressions.Regex.Replace(str, "<\\/p>", "");
                    var c = System.Text.RegularExpressions.Regex.Match(str, "<p>.*> ?<p>");

                    string textV2 = c.Value;
                    // No match after stripping, e.g. "<p>A</p><p>B</p>" (no ">" right before the
                    // second <p>). The match is retried on the untouched description, giving
                    // "<p>A</p><p>". Its stripped and escaped form is cut from the body, leaving
                    // "B", and the caption becomes "A".
                    if (textV2 == "")
                    {
                        textV2 = System.Text.RegularExpressions.Regex.Match(list[position].description, "<p>.*> ?<p>").Value;

                        str = System.Text.RegularExpressions.Regex.Replace(str, System.Text.RegularExpressions.Regex.Escape(System.Text.RegularExpressions.Regex.Replace(textV2, "<\\/p>", "")), "");
                        // Each remaining opening <p> gets an immediate </p>, so every paragraph
                        // tag is closed before HTML parsing.
                        str = System.Text.RegularExpressions.Regex.Replace(str, "<p>", "<p></p>");
                    }
                    else
                    {
                        str = System.Text.RegularExpressions.Regex.Replace(str, "<p>.*> ?<p>", "");
                        str = System.Text.RegularExpressions.Regex.Replace(str, "<p>", "<p></p>");
                    }


                    // Removes every plain opening or closing tag, so the caption is parsed as text
                    // without markup.
                    textV2 = System.Text.RegularExpressions.Regex.Replace(textV2, "<\\/?\\w*>", "");
                    text12.TextFormatted = AndroidX.Core.Text.HtmlCompat.FromHtml(textV2, AndroidX.Core.Text.HtmlCompat.FromHtmlModeLegacy);

                    TextView textView13 = view.FindViewById<TextView>(Resource.Id.itemNews_tv1);
                    // The body keeps its remaining HTML and uses the same font-scaled size and
                    // spacing as the caption.
                    textView13.TextFormatted = AndroidX.Core.Text.HtmlCompat.FromHtml(str, AndroidX.Core.Text.HtmlCompat.FromHtmlModeLegacy);
                    textView13.SetTextSize(Android.Util.ComplexUnitType.Px, context.Resources.GetDimension(Resource.Dimension.photo_text_size) * Manager_Configuration.user_Settings.scale_font);
                    textView13.SetLineSpacing(spacing, 0);

                }
                catch (NullReferenceException ex) { return; }



            }
            else if (position == list.Length - 1)
            {

                ((ViewGroup)view).RemoveAllViews();
                RelativeLayout.LayoutParams param = new RelativeLayout.LayoutParams(-1, -2);
                // Teaser row: on every bind, the recycled row's children are removed and a fresh
                // next_news layout is inflated in their place.
                View selected = LayoutInflater.From(context).Inflate(Resource.Layout.next_news, null, false);

                if (next_article != null && next_article.title != "end")
                {

                    selected.FindViewById(Resource.Id.imfirst).Visibility = ViewStates.Visible;


                    selected.FindViewById<TextView>(Resource.Id.actor).Text = next_article.author_name;
                    Glide.With(context).Load(next_article.first_image).Transform(new Bumptech.Glide.Load.Resource.Bitmap.CircleCrop()).Placeholder(Resource.Drawable.imageview_account_1).Into(selected.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.imageView));
                    // The type chip appears only when a type is set and its colour is not -1. With
                    // no type, the author line is overwritten by a fixed string resource.
                    if (next_article.type != null)
                    {
                        if (next_article.typecoloor != -1)
                        {
                            selected.FindViewById<TextView>(Resource.Id.tip).Text = next_article.type;
                            selected.FindViewById<TextView>(Resource.Id.tip).Visibility = ViewStates.Visible;
                            selected.FindViewById<TextView>(Resource.Id.tip).SetCompoundDrawablesWithIntrinsicBounds(context.Resources.GetDrawable(next_article.img, context.Theme), null, null, null);
                            ViewCompat.SetBackgroundTintList(selected.FindViewById<TextView>(Resource.Id.tip), ColorStateList.ValueOf(new Android.Graphics.Color(next_article.typecoloor)));
                        }
                        
                    }
                    else { selected.FindViewById<TextView>(Resource.Id.actor).SetText(Resource.String.novost); }
                    selected.FindViewById<TextView>(Resource.Id.date).Text = next_article.date;
                    selected.FindViewById<TextView>(Resource.Id.title).Text = next_article.title;
                    selected.FindViewById<TextView>(Resource.Id.title).SetLineSpacing(spacing, 0);

                    ((ViewGroup)view).AddView(selected);
                    selected.FindViewById(Resource.Id.imfirst).Click += delegate
                    {
                        // Climbs four parents from the row to the hosting ViewPager2 and scrolls
                        // smoothly to the following page, so the layout nesting must stay exactly
                        // this deep or the cast fails.
                        var viewPager = (ViewPager2)holder.ItemView.Parent.Parent.Parent.Parent;
                        viewPager.SetCurrentItem(viewPager.CurrentItem + 1, true);
                    };


                }
                else
                {

                    // Without a usable next article, the clickable block is hidden.
                    selected.FindViewById(Resource.Id.imfirst).Visibility = ViewStates.Gone;
                }


            }

        }

        /// <summary>
        /// Only the first position gets the header layout; the next-article teaser gets view type 1
        /// and every other row shares view type 2.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (position == 0)
                return 0;
            else if (position == list.Length - 1 && list[position] == null)
                return 1;
            else return 2;
        }

        /// <summary>
        /// View types 1 and 2 share the preview layout; only type 0 gets the header layout carrying
        /// the date and title.
        /// </summary>
        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View item;
            if (viewType==0)
            {
                item = LayoutInflater.From(context).Inflate(Resource.Layout.carditem_fresh_news_preview_first, parent, false);
                // Image height in pixels: (indicator_height + 3.5 × indicator_width) × scale; e.g.
                // (10 + 3.5 × 40) × 2 = 300.
                item.FindViewById(Resource.Id.story_image).LayoutParameters.Height=(int)((context.Resources.GetDimension(Resource.Dimension.indicator_height)+context.Resources.GetDimension(Resource.Dimension.indicator_width)*3.5f)*Manager_Configuration.scale);

                TextView tv = item.FindViewById<TextView>(Resource.Id.cardview_date);
                tv.Text = date;
                tv.SetTextSize(Android.Util.ComplexUnitType.Px, context.Resources.GetDimension(Resource.Dimension.name_of_cat2) * Manager_Configuration.user_Settings.scale_font);
                tv = item.FindViewById<TextView>(Resource.Id.imageView_name);
                tv.Text = tittle;
                tv.SetTextSize(Android.Util.ComplexUnitType.Px, context.Resources.GetDimension(Resource.Dimension.photo_text_size) * Manager_Configuration.user_Settings.scale_font);

                return new myViewHolderNews(item, this);
            }
            else
            {
                item = LayoutInflater.From(context).Inflate(Resource.Layout.carditem_fresh_news_preview, parent, false);

                item.FindViewById(Resource.Id.story_image).LayoutParameters.Height = (int)((context.Resources.GetDimension(Resource.Dimension.indicator_height) + context.Resources.GetDimension(Resource.Dimension.indicator_width) *3.5f)* Manager_Configuration.scale);

                return new myViewHolderNews(item, this);
            }
        }

    }

}
