/*
 * Shows a list of top news items in a RecyclerView and opens related screens when parts of a row
 * are tapped. GetItemViewType picks one of four row kinds: a signal row when the only item carries
 * a placeholder title, a lead row at position 0 that also shows a randomly chosen promo, a type-4
 * row at position 2 when with_like is set, and ordinary news rows. UpdateContent reloads the array
 * through DownLoadService, shares it with ListOfTopNews and redraws on the UI thread. The category
 * and author labels carry semicolon-separated tags that OnClick splits to open
 * ListOfNewByAvtorOrTag, nesting at most two levels through the "block" extra. Images arrive
 * either inline as base64, stretched to the screen width and the view height, or as URLs loaded by
 * Glide.
 */
using System;
using Android.App;
using Android.Content;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Resource.Drawable;
using Bumptech.Glide.Request;
using Android.Util;
using Android.Graphics;
using Android.Content.Res;
using Newtonsoft.Json;
using AndroidX.Core.Text;
using Newtonsoft.Json.Linq;
using bridarex.Zenvodex;
using Java.Lang;
using Android.Runtime;
using Android.Graphics.Drawables;
using Android.Text.Style;
using Android.OS;
using AndroidX.Preference;
using AndroidX.Core.View;
using static bridarex.Manager_Configuration;
using System.Net.Http;
using static Android.App.PendingIntent;

namespace bridarex
{
    /// <summary>
    /// The adapter is its own click listener for the category and author labels, so OnClick has to
    /// tell them apart by view id.
    /// </summary>
    class AdapterTopNews : BaseAdapterPreview, View.IOnClickListener
    {
        /// <summary>
        /// The context is cast to Activity to read the screen width once; width_screen later sets
        /// the horizontal scale of inline base64 images.
        /// </summary>
        public AdapterTopNews(Context _context, MainNews[] _list, string _str, int _id, ShowNews show, string type)
            : base(_context, _list, _str, _id, show, type)
        {
            width_screen = Manager_Configuration.getScreenWidth(context as Activity);
        }
        /// <summary>
        /// Marks the item as viewed and rebinds it so its marker switches to new_yes, then scrolls
        /// to it; positions at or past the end of the list are ignored.
        /// </summary>
        public override void SwipeRecycler(int position)
        {
            if (position < list.Length)
            {
                list[position].viewed = true;
                NotifyItemChanged(position);
                rec.ScrollToPosition(position);
            }
        }
        /// <summary>
        /// The single-item check runs first, so a list holding one "badgateaway" or "nointernet"
        /// item gets view type 3 at position 0 instead of the lead type 0. Otherwise position 0
        /// gives 0, position 2 gives 4 only while with_like is true, and every other position gives
        /// 2.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (list.Length == 1)
            {
                if (list[0].title == "badgateaway" || list[0].title == "nointernet")
                    if (position == 0)
                        return 3;
            }
            
            if (position == 0)
                return 0;
            else if (position == 2 && with_like)
                return 4;
            else
                return 2;
        }
        /// <summary>
        /// GetTop runs on the calling thread, and the same array goes to ListOfTopNews.list so that
        /// both hold one list. Only NotifyDataSetChanged is posted to the UI thread, which lets
        /// this method run from a background thread.
        /// </summary>
        public override void UpdateContent(IViewParent view)
        {
            base.UpdateContent(view);

            TopNews[] result = DownLoadService.GetTop(context);
            list = result;
            ListOfTopNews.list = result;
            (context as Activity).RunOnUiThread(() => NotifyDataSetChanged());
        }
        /// <summary>
        /// The position-0 branch is tested before the holder type, so the lead binding runs for any
        /// non-signal holder at position 0. Holders at other positions that are neither signal nor
        /// news holders fall through and are left as created.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            View convertView = holder.ItemView;

            // The signal holder only gets the not-found layout filled in, and no news fields are
            // read.
            if (holder.GetType() == typeof(myViewHolderSignal))
            {
                SetNotFoundLay(convertView);
                return;
            }
            #region holder == first
            else if (position == 0)
            {
                convertView = holder.ItemView;
                ImageView img = convertView.FindViewById<ImageView>(Resource.Id.main_imageTopNews);

                // The list is typed MainNews[], so this cast throws InvalidCastException unless
                // the entry really is a TopNews.
                TopNews n = (TopNews)list[position];
                convertView.Tag = position;
                if (n.description != "")
                {
                    convertView.FindViewById<TextView>(Resource.Id.main_description_top).Text = n.description + "...";
                    convertView.FindViewById<TextView>(Resource.Id.main_description_top).Visibility = ViewStates.Visible;
                }
                else
                    convertView.FindViewById<TextView>(Resource.Id.main_description_top).Visibility = ViewStates.Gone;
                convertView.FindViewById<TextView>(Resource.Id.main_date_top).Text = n.date;
                // Legacy HTML mode turns tags and entities in the title into styled text.
                convertView.FindViewById<TextView>(Resource.Id.title_top).TextFormatted = HtmlCompat.FromHtml(n.title, (int)HtmlCompat.FromHtmlModeLegacy);
                TextView type = convertView.FindViewById<TextView>(Resource.Id.bridarex_category_news);
                // The label text is type_name, or name_type when type_name is empty, and the label
                // is hidden only when both are empty. Both outcomes reset the listener, icon and
                // tint, because recycled views otherwise keep the previous row's values.
                if (n.type_name == null || n.type_name == "")
                {
                    if (n.name_type == null || n.name_type == "")
                        type.Visibility = ViewStates.Gone;
                    else
                    {
                        type.Visibility = ViewStates.Visible;
                        if (!string.IsNullOrEmpty(n.type_name))
                            type.Text = n.type_name;
                        else
                            type.Text = n.name_type;
                        if (n.item_type != null)
                        {
                            type.SetOnClickListener(this);
                            // OnClick reads this tag as id;name;image and passes the third part
                            // through int.Parse, so img_big has to print as an integer. For
                            // example, type 12, name "Forex" and img_big 345 give "12;Forex;345".
                            type.Tag = n.type + ";" + n.type_name + ";" + n.item_type.img_big;
                            type.SetCompoundDrawablesWithIntrinsicBounds(context.Resources.GetDrawable(n.item_type.img, context.Theme), null, null, null);
                            ViewCompat.SetBackgroundTintList(type, ColorStateList.ValueOf(new Color(n.item_type.color)));
                        }
                        else
                        {
                            type.SetOnClickListener(null);
                            type.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
                            // With no item_type the label is not clickable and falls back to the
                            // shared yellow tint.
                            ViewCompat.SetBackgroundTintList(type, ColorStateList.ValueOf(yellow));
                        }
                    }
                }
                else
                {
                    type.Visibility = ViewStates.Visible;
                    if (n.type_name != "")
                        type.Text = n.type_name;
                    else
                        type.Text = n.name_type;
                    if (n.item_type != null)
                    {
                        type.SetOnClickListener(this);
                        type.Tag = n.type + ";" + n.type_name + ";" + n.item_type.img_big.ToString();
                        type.SetCompoundDrawablesWithIntrinsicBounds(context.Resources.GetDrawable(n.item_type.img, context.Theme), null, null, null);
                        ViewCompat.SetBackgroundTintList(type, ColorStateList.ValueOf(new Color(n.item_type.color)));
                    }
                    else
                    {
                        type.SetOnClickListener(null);
                        type.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
                        ViewCompat.SetBackgroundTintList(type, ColorStateList.ValueOf(yellow));
                    }
                }

                // In the short overlay view the image and description are hidden, and nothing
                // later in this branch makes them visible again.
                if (user_Settings.short_view_list_overlay && user_Settings.short_view_list[0])
                {
                    img.Visibility = ViewStates.Gone;
                    convertView.FindViewById<TextView>(Resource.Id.main_description_top).Visibility = ViewStates.Gone;
                }

                TextView author = convertView.FindViewById<TextView>(Resource.Id.mainAvtorNews);

                // The author is shown only when it is a non-empty value that is neither an Author
                // instance nor a bool. Its string form is then parsed as a JSON object, and its
                // tag is id;name;photo_big.
                if (n.author != null && n.author.GetType() != typeof(Author) && (n.author?.ToString() ?? "") != "" && n.author.GetType() != typeof(bool))
                {
                    author.Visibility = ViewStates.Visible;
                    JObject o = JObject.Parse(n.author?.ToString() ?? "");
                    string name_author = o["name"]?.ToString() ?? "";
                    author.Text = name_author;
                    author.SetOnClickListener(this);
                    author.Tag = o["id"] + ";" + name_author + ";" + o["photo_big"];
                }
                else
                    author.Visibility = ViewStates.Gone;

                // A value longer than 500 characters is treated as inline PNG data. The data-URI
                // prefix is stripped before base64 decoding, and shorter values are loaded as
                // URLs.
                if (n.first_image.Length > 500)
                {
                    byte[] decodedString = Base64.Decode(n.first_image.Replace("data:image/png;base64,", ""), Base64Flags.Default);
                    Bitmap decodedByte = BitmapFactory.DecodeByteArray(decodedString, 0, decodedString.Length);
                    try
                    {
                        int w = decodedByte.Width;
                        int h = decodedByte.Height;
                        // The width and height are scaled separately, so the aspect ratio is not
                        // kept. For example, a 540x150 bitmap in a 1080-wide screen and a 300-high
                        // view gets scales of 2.0 and 2.0, becoming 1080x300. If anything in the
                        // block throws, the catch shows the decoded bitmap unscaled.
                        float scaleWidth = ((float)width_screen) / w;
                        float scaleHeight = ((float)img.LayoutParameters.Height) / h;
                        // CREATE A MATRIX FOR THE MANIPULATION
                        Matrix matrix = new Matrix();

                        matrix.PostScale(scaleWidth, scaleHeight);
                        img.SetImageBitmap(Bitmap.CreateBitmap(decodedByte, 0, 0, w, h, matrix, false));
                        // The source bitmap is recycled only after the scaled copy has been handed
                        // to the view.
                        decodedByte.Recycle();
                    }
                    catch (System.Exception)
                    {
                        img.SetImageBitmap(decodedByte);
                    }
                }
                else
                {
                    // Clearing cancels any Glide load still pending on this recycled view, so an
                    // earlier row's image cannot land here later. It is skipped when the image is
                    // hidden.
                    if (img.Visibility != ViewStates.Gone)
                    {
                        Glide.With(context).Clear(img);
                    }
                    if (n.first_image.Contains("api.bridarex.example/") || n.first_image.Contains("charts.mql5"))
                    {
                        // For URLs containing either substring, Replace swaps every "https" in the
                        // string for "http", not only the scheme. Both loads show image_error
                        // while loading and apply the multiLeft transform.
                        Glide.With(context).Load(n.first_image.Replace("https", "http"))
                            .Transition(DrawableTransitionOptions.WithCrossFade(200))
                           .Placeholder(Resource.Drawable.image_error)
                           .Apply(new RequestOptions().Transform(multiLeft))
                           .Into(img);
                    }
                    else
                    {
                        Glide.With(context).Load(n.first_image)
                            .Transition(DrawableTransitionOptions.WithCrossFade(200))
                           .Placeholder(Resource.Drawable.image_error)
                           .Apply(new RequestOptions().Transform(multiLeft))
                           .Into(img);
                    }
                }

                // The viewed flag set by SwipeRecycler chooses the new_yes or new_no marker.
                if (n.viewed)
                    convertView.FindViewById<ImageView>(Resource.Id.main_new_open).SetImageResource(Resource.Drawable.new_yes);
                else
                    convertView.FindViewById<ImageView>(Resource.Id.main_new_open).SetImageResource(Resource.Drawable.new_no);

                // The img variable is reused for the promo image inside the lead row.
                img = convertView.FindViewById<ImageView>(Resource.Id.image2_like);
                ISharedPreferences pref = PreferenceManager.GetDefaultSharedPreferences(context);
                // Promos come from the "promo1" preference, or the built-in string resource when
                // that is empty. The JSON must be an object with a "promo" array.
                string json = pref.GetString("promo1", "");
                if (json == "")
                    json = context.Resources.GetString(Resource.String.promo);
                JToken a = JObject.Parse(json)["promo"];
                Promo[] p = a.ToObject<Promo[]>();
                System.Random random = new System.Random();
                // A new random promo is picked on every bind of the lead row, so it can change on
                // each scroll back. An empty array makes Next(0, 0) return 0, and indexing p[0]
                // then throws.
                Promo pro = p[random.Next(0, p.Length)];
                if (img.Visibility != ViewStates.Gone)
                    Glide.With(context).Load(pro.image)
                            .Transition(DrawableTransitionOptions.WithCrossFade(200))
                            .Placeholder(Resource.Drawable.image_load)
                            .FitCenter()
                            .Into(img);
                // Only texts containing " CFD " are split on line breaks or <br>. With exactly two
                // parts, the second part is drawn at 80% size in gray; any other count shows the
                // raw text. For example, "Trade CFD now\nRisk" makes str1 "Trade CFD now\n", 14
                // characters long, and the spans cover characters 14 to 18.
                if (pro.text.Contains(" CFD "))
                {
                    string[] str = pro.text.Replace("\n", "<br>").Split("<br>");
                    string str1 = str[0];
                    SpannableString spannable = null;
                    if (str.Length == 2)
                    {
                        str1 += "\n";
                        spannable = new SpannableString($"{str1}{str[1]}");
                        spannable.SetSpan(new RelativeSizeSpan(.80f), str1.Length, $"{str1}{str[1]}".Length, 0);
                        spannable.SetSpan(new ForegroundColorSpan(Color.Gray), str1.Length, $"{str1}{str[1]}".Length, 0);
                    }
                    else
                        convertView.FindViewById<TextView>(Resource.Id.text).Text = pro.text;
                    if (spannable != null)
                        convertView.FindViewById<TextView>(Resource.Id.text).TextFormatted = spannable;
                }
                else
                    convertView.FindViewById<TextView>(Resource.Id.text).Text = pro.text;
                // A null tag marks a view that has no click handler yet, so the handler is
                // attached once per view rather than once per bind.
                if (convertView.FindViewById(Resource.Id.like_Relative).Tag == null)
                {
                    convertView.FindViewById(Resource.Id.like_Relative).Click += (sender, args) =>
                    {
                        Intent intent = new Intent(context, typeof(FullScreenWebview));
                        // The handler reads the tag when tapped, not when attached, so it opens
                        // the link of the promo bound most recently.
                        intent.PutExtra("url", convertView.FindViewById(Resource.Id.like_Relative).Tag?.ToString() ?? "");
                        context.StartActivity(intent);
                        (context as Activity).OverridePendingTransition(Resource.Animation.fade, 0);
                    };
                }
                // Setting the tag also marks the view as already wired for later binds.
                convertView.FindViewById(Resource.Id.like_Relative).Tag = pro.link;
            }
            #endregion
            #region holder == item
            else if (holder.GetType() == typeof(myViewHolderNews))
            {
                // Ordinary rows repeat the lead-row binding without the promo block. The two
                // branches share no helper, so a change to one is not applied to the other.
                ImageView img = convertView.FindViewById<ImageView>(Resource.Id.main_imageTopNews);

                // As in the lead row, the entry must be a TopNews or the cast throws.
                TopNews n = (TopNews)list[position];
                convertView.Tag = position;
                if (n.description != "")
                {
                    convertView.FindViewById<TextView>(Resource.Id.main_description_top).Text = n.description + "...";
                    convertView.FindViewById<TextView>(Resource.Id.main_description_top).Visibility = ViewStates.Visible;
                }
                else
                    convertView.FindViewById<TextView>(Resource.Id.main_description_top).Visibility = ViewStates.Gone;
                convertView.FindViewById<TextView>(Resource.Id.main_date_top).Text = n.date;
                convertView.FindViewById<TextView>(Resource.Id.title_top).TextFormatted = HtmlCompat.FromHtml(n.title, (int)HtmlCompat.FromHtmlModeLegacy);
                TextView type = convertView.FindViewById<TextView>(Resource.Id.bridarex_category_news);

                // The same label rules as the lead row apply: type_name first, then name_type,
                // hidden when both are empty, with the listener and icon reset on every bind.
                if (n.type_name == null || n.type_name == "")
                {
                    if (n.name_type == null || n.name_type == "")
                        type.Visibility = ViewStates.Gone;
                    else
                    {
                        type.Visibility = ViewStates.Visible;
                        if (!string.IsNullOrEmpty(n.type_name))
                            type.Text = n.type_name;
                        else
                            type.Text = n.name_type;
                        if (n.item_type != null)
                        {
                            type.SetOnClickListener(this);
                            type.Tag = n.type + ";" + n.type_name + ";" + n.item_type.img_big;
                            type.SetCompoundDrawablesWithIntrinsicBounds(context.Resources.GetDrawable(n.item_type.img, context.Theme), null, null, null);
                            ViewCompat.SetBackgroundTintList(type, ColorStateList.ValueOf(new Color(n.item_type.color)));
                        }
                        else
                        {
                            type.SetOnClickListener(null);
                            type.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
                            ViewCompat.SetBackgroundTintList(type, ColorStateList.ValueOf(yellow));
                        }
                    }
                }
                else
                {
                    type.Visibility = ViewStates.Visible;
                    if (n.type_name != "")
                        type.Text = n.type_name;
                    else
                        type.Text = n.name_type;
                    if (n.item_type != null)
                    {
                        type.SetOnClickListener(this);
                        // The tag has the same id;name;image form, and OnClick parses its third
                        // part as an integer.
                        type.Tag = n.type + ";" + n.type_name + ";" + n.item_type.img_big.ToString();
                        type.SetCompoundDrawablesWithIntrinsicBounds(context.Resources.GetDrawable(n.item_type.img, context.Theme), null, null, null);
                        ViewCompat.SetBackgroundTintList(type, ColorStateList.ValueOf(new Color(n.item_type.color)));
                    }
                    else
                    {
                        type.SetOnClickListener(null);
                        type.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
                        ViewCompat.SetBackgroundTintList(type, ColorStateList.ValueOf(yellow));
                    }
                }

                // The short overlay setting hides the image and description here as well.
                if (user_Settings.short_view_list_overlay && user_Settings.short_view_list[0])
                {
                    img.Visibility = ViewStates.Gone;
                    convertView.FindViewById<TextView>(Resource.Id.main_description_top).Visibility = ViewStates.Gone;
                }



                TextView author = convertView.FindViewById<TextView>(Resource.Id.mainAvtorNews);
                // The author rules match the lead row: the value is parsed as a JSON object, and
                // the tag is id;name;photo_big.
                if (n.author != null && n.author.GetType() != typeof(Author) && (n.author?.ToString() ?? "") != "" && n.author.GetType() != typeof(bool))
                {
                    author.Visibility = ViewStates.Visible;
                    JObject o = JObject.Parse(n.author?.ToString() ?? "");
                    string name_author = o["name"]?.ToString() ?? "";
                    author.Text = name_author;
                    author.SetOnClickListener(this);
                    author.Tag = o["id"] + ";" + name_author + ";" + o["photo_big"];
                }
                else author.Visibility = ViewStates.Gone;

                // Values longer than 500 characters are decoded as inline base64 and stretched to
                // width_screen by the view height. Shorter values go to Glide.
                if (n.first_image.Length > 500)
                {
                    byte[] decodedString = Base64.Decode(n.first_image.Replace("data:image/png;base64,", ""), Base64Flags.Default);
                    Bitmap decodedByte = BitmapFactory.DecodeByteArray(decodedString, 0, decodedString.Length);
                    try
                    {
                        
                        int w = decodedByte.Width;
                        int h = decodedByte.Height;

                        float scaleWidth = ((float)width_screen) / w;
                        float scaleHeight = ((float)img.LayoutParameters.Height) / h;
                        // CREATE A MATRIX FOR THE MANIPULATION
                        Matrix matrix = new Matrix();

                        matrix.PostScale(scaleWidth, scaleHeight);
                        img.SetImageBitmap(Bitmap.CreateBitmap(decodedByte, 0, 0, w, h, matrix, false));
                        decodedByte.Recycle();
                    }
                    catch (System.Exception)
                    {
                        img.SetImageBitmap(decodedByte);
                    }

                }
                else
                {
                    // A pending load on the recycled view is cancelled before the new one starts,
                    // unless the image is hidden.
                    if (img.Visibility != ViewStates.Gone)
                    {
                        Glide.With(context).Clear(img);
                    }
                    if (n.first_image.Contains("api.bridarex.example/") || n.first_image.Contains("charts.mql5"))
                    {
                        Glide.With(context).Load(n.first_image.Replace("https", "http"))
                            .Transition(DrawableTransitionOptions.WithCrossFade(200))
                           .Placeholder(Resource.Drawable.image_error)
                           .Apply(new RequestOptions().Transform(multiLeft))
                           .Into(img);
                    }
                    else
                    {
                        Glide.With(context).Load(n.first_image)
                            .Transition(DrawableTransitionOptions.WithCrossFade(200))
                           .Placeholder(Resource.Drawable.image_error)
                           .Apply(new RequestOptions().Transform(multiLeft))
                           .Into(img);
                    }
                }

                // The marker reflects the viewed flag that SwipeRecycler sets.
                if (n.viewed)
                    convertView.FindViewById<ImageView>(Resource.Id.main_new_open).SetImageResource(Resource.Drawable.new_yes);
                else
                    convertView.FindViewById<ImageView>(Resource.Id.main_new_open).SetImageResource(Resource.Drawable.new_no);
            }
            #endregion
        }
        /// <summary>
        /// Each opened list adds one to the "block" extra, so clicks open a new list from depths 0
        /// and 1 and do nothing at depth 2. For example, the main screen at 0 opens depth 1, and
        /// depth 1 opens depth 2, which opens nothing.
        /// </summary>
        public void OnClick(View v)
        {
            if ((context as Activity).Intent.GetIntExtra("block", 0) < 2)
            {
                // The tag is the semicolon-separated string set during binding: id, name, then the
                // photo for an author or the image for a category.
                string[] i = v.Tag.ToString().Split(";");
                Intent intent = new Intent(context, typeof(ListOfNewByAvtorOrTag));
                intent.PutExtra("id", i[0]);
                intent.PutExtra("name", i[1]);
                intent.PutExtra("block", (context as Activity).Intent.GetIntExtra("block", 0) + 1);
                // An author tag passes its third part on as a photo string. A category tag passes
                // it as an integer through int.Parse, which throws if it is not numeric.
                if (v.Id == Resource.Id.mainAvtorNews)
                    intent.PutExtra("photo", i[2]);
                else
                    intent.PutExtra("img", int.Parse(i[2]));
                context.StartActivity(intent);
                (context as Activity).OverridePendingTransition(Resource.Animation.fade, 0);
            }
        }
    }
}
