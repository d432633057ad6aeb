/*
 * Lists fresh news in a paged RecyclerView and opens a filtered list when a row's tag chip or
 * author name is tapped. OnBindViewHolder renders each TopNews item: HTML title, optional
 * description, a tag chip styled from item_type, an author name parsed from JSON, and an image
 * that is either inline base64 scaled to the screen width or a URL loaded by Glide. Binding near
 * the end calls GetNewsFresh, which appends an older page off the UI thread while is_loading
 * blocks further requests, up to 290 items. Both clickable views carry a semicolon-joined Tag that
 * OnClick splits into intent extras.
 */
using System;
using System.Security.AccessControl;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.Core.Text;
using AndroidX.Core.View;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Resource.Drawable;
using Bumptech.Glide.Request;
using bridarex.News;
using bridarex.Zenvodex;

namespace bridarex
{
    using Android.Graphics;
    using Java.Lang;
    using Java.Net;
    using Newtonsoft.Json.Linq;
    using System.Linq;

    internal class AdapterFreshNews : BaseAdapterPreview, View.IOnClickListener
    {
        public AdapterFreshNews(Context _context, MainNews[] _list, string _str, int _id, ShowNews show, string type) : base(_context, _list, _str, _id, show, type)
        {
            // Screen width is stored once here and later used as the target width for inline
            // base64 images.
            width_screen = Manager_Configuration.getScreenWidth(context as Android.App.Activity);
        }

        //обновить контент после обновления бд
        public override void UpdateContent(IViewParent view)
        {
            base.UpdateContent(view);

            // Fetches the newest page with a default token, which can never be cancelled.
            var news = DownLoadService.GetFreshNews(context, 0, new CancellationToken());
            // The list and the shared static copy both take the result unconditionally, then the
            // whole list is redrawn on the UI thread.
            list = news;
            ListOfFreshNews.list = news;

            ((Android.App.Activity)context).RunOnUiThread(() => { NotifyDataSetChanged();});
        }

        async private void GetNewsFresh()
        {
            // Appends one older page while under 290 items; the last item's timestamp minus one
            // marks where the request starts, so the list must be non-empty.
            if (list.Length < 290)
            {
                var lenght = 0;
                cancelTokenSource = new CancellationTokenSource();
                token = cancelTokenSource.Token;
                var size = list.Length;
                var merged = list;
                await Task.Run(() =>
                {
                    // This lambda reads list itself, so it merges into whatever list holds when
                    // the background task runs; Union drops items equal to ones already present.
                    var news = DownLoadService.GetFreshNews(context, list[list.Length - 1].timestamp - 1, token);
                    if (news != null)
                    {
                        lenght = news.Length;
                        merged = list.Union(news).ToArray();
                    }
                });
                list = merged;
                // size, taken before the await, is the first inserted position: 20 items growing
                // to 35 inserts 15 rows at position 20, and a null page inserts none.
                NotifyItemRangeInserted(size, list.Length - size);
                is_loading = false;
            }
        }

        //функция вызывается автоматически каждый раз, когда новая строка появляется в поле просмотра
        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // Java IndexOutOfBoundsException and NullReferenceException are swallowed, leaving the
            // row as far as it was bound.
            try
            {
                // size shifts rows past the promo slot back to their list index: promoPosition 3
                // and position 6 read list[5]; -1 disables the shift.
                sbyte size = 0;
                if(position > promoPosition && promoPosition != -1)
                {
                    size = 1;
                }

                //если текущий холдер === холдер для пустого сообщения то создаем его разметку
                View view = holder.ItemView;
                // Runtime holder type chooses the row: empty-state, news, or, except the header, a
                // row that shows mp_pb once paging stopped at 290.
                if (holder.GetType() == typeof(myViewHolderSignal))
                {
                    SetNotFoundLay(view);
                }
                //если текущий холдер === холдер для отображения данных создаем его разметку
                else if(holder.GetType() == typeof(myViewHolderNews)){
                view = holder.ItemView;

                    var img = view.FindViewById<ImageView>(Resource.Id.img_Fresh_news);
                //назначаем данные из бд для каждого отдельного элемента списка
                TopNews zenvodex = (TopNews)list[position - size];
                view.Tag = position - size;
                // The title is rendered as HTML in legacy mode, so markup in the text becomes
                // styled spans.
                view.FindViewById<TextView>(Resource.Id.title_Fresh_news).TextFormatted = HtmlCompat.FromHtml(zenvodex.title, HtmlCompat.FromHtmlModeLegacy);

                // Any description other than the empty string is shown with a trailing "..."; an
                // empty one hides the body view, and the short-view setting further down can still
                // hide it.
                if (zenvodex.description != "")
                {
                    view.FindViewById<TextView>(Resource.Id.body_Fresh_news).Text = zenvodex.description + "...";
                    view.FindViewById<TextView>(Resource.Id.body_Fresh_news).Visibility = ViewStates.Visible;
                }
                else
                {
                    view.FindViewById<TextView>(Resource.Id.body_Fresh_news).Visibility = ViewStates.Gone;
                }

                view.FindViewById<TextView>(Resource.Id.date_Fresh_news).Text = zenvodex.date;

                var xxx = view.FindViewById<TextView>(Resource.Id.img_Fresh_news_1);
                // The chip is hidden only when both type_name and name_type are null or empty;
                // otherwise it shows type_name, falling back to name_type.
                if((zenvodex.type_name == null || zenvodex.type_name == "") && (zenvodex.name_type == null || zenvodex.name_type == ""))
                {
                    xxx.Visibility = ViewStates.Gone;
                }
                else
                {
                    xxx.Visibility = ViewStates.Visible;

                    if (!string.IsNullOrEmpty(zenvodex.type_name))
                    {
                        xxx.Text = zenvodex.type_name;
                    }
                    else
                    {
                        xxx.Text = zenvodex.name_type;
                    }

                    // With item_type the chip becomes clickable and its Tag holds type, type_name
                    // and img_big, which OnClick reads as id, name and an int img extra.
                    if (zenvodex.item_type != null)
                    {
                        xxx.SetOnClickListener(this);
                        xxx.Tag = zenvodex.type + ";" + zenvodex.type_name + ";" + zenvodex.item_type.img_big.ToString();
                        xxx.SetCompoundDrawablesWithIntrinsicBounds(context.Resources.GetDrawable(zenvodex.item_type.img, context.Theme), null, null, null);
                        ViewCompat.SetBackgroundTintList(xxx, ColorStateList.ValueOf(new Color(zenvodex.item_type.color)));
                    }
                    else
                    {
                        // Without item_type, listener, icon and tint are reset to yellow, since a
                        // recycled row may still carry the previous item's chip styling.
                        xxx.SetOnClickListener(null);
                        xxx.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
                        ViewCompat.SetBackgroundTintList(xxx, ColorStateList.ValueOf(yellow));
                    }
                }

                //если включено стандартное отображение списка (такое на большем экране отображение списка)
                if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[0])
                {
                    //скрываем изображение
                    img.Visibility = ViewStates.Gone;

                    //скрываем блок текста для изображения
                        view.FindViewById<TextView>(Resource.Id.body_Fresh_news).Visibility = ViewStates.Gone;
                }

                    var b1 = view.FindViewById<TextView>(Resource.Id.name_Fresh_news);
                    // The author is shown only when it is a non-empty value that is neither an
                    // Author object nor a bool; its string form is then parsed as a JSON object.
                    if (zenvodex.author != null && zenvodex.author.GetType() != typeof(Author)
                        && (zenvodex.author?.ToString() ?? "") != "" && zenvodex.author.GetType() != typeof(bool))
                    {
                        b1.Visibility = ViewStates.Visible;
                        var author = JObject.Parse(zenvodex.author?.ToString() ?? "");

                        var auth = author["name"]?.ToString()??"";
                        b1.Text = auth;
                        b1.SetOnClickListener(this);

                        // Tag becomes id;name;photo_big, and OnClick sends the third part as the
                        // photo extra because this view is name_Fresh_news.
                        var id_account = author["id"]?.ToString() + ";" + auth + ";" + author["photo_big"]?.ToString();
                        b1.Tag = id_account;
                    }
                    else
                    {
                        b1.Visibility = ViewStates.Gone;
                    }

                //загружаем изображение новости с использованием библиотеки Glide и удаляем старые данные с кеша если ImageView не виден
                if (zenvodex.first_image.Length > 500)
                {
                    // An image string longer than 500 characters is treated as inline base64: any
                    // earlier Glide request on the view is cleared so it cannot overwrite the
                    // decoded bitmap.
                    Glide.With(context).Clear(img);
                    var imageAsBytes = Base64.Decode(zenvodex.first_image.Replace("data:image/png;base64,", ""), Base64Flags.Default);
                    Bitmap bp = BitmapFactory.DecodeByteArray(imageAsBytes, 0, imageAsBytes.Length);

                    //делаем проверку на размер текущего изображения
                    try
                    {
                        // If scaling throws, the catch shows the unscaled bitmap; when decoding
                        // failed and bp is null, that leaves the view empty.
                        int w = bp.Width;
                        int h = bp.Height;

                        // Scales to the screen width and the view's layout height: a 400×200
                        // bitmap with width 1080 and height 300 gives factors 2.7 and 1.5, so a
                        // 1080×300 bitmap.
                        float scaleWidth = ((float)width_screen / w);
                        float scaleHeight = ((float)img.LayoutParameters.Height / h);

                        //создаем матрицу для дальнейшей обработки изображения
                        Matrix matrix = new Matrix();

                        // resize the bit map
                        matrix.PostScale(scaleWidth, scaleHeight);

                        // recreate the new Bitmap
                        img.SetImageBitmap(Bitmap.CreateBitmap(bp, 0, 0, w, h, matrix, false));

                        //сразу же дестрою объект что бы не забивать память
                        bp.Recycle();
                    }
                    catch (Exception ex)
                    {
                        //если матрицу не удалось отработать то помещаем картинку так как есть
                        img.SetImageBitmap(bp);
                    }
                }
                else
                {
                    // URLs containing either host fragment are loaded with every "https" replaced
                    // by "http"; all other URLs load unchanged.
                    if (zenvodex.first_image.Contains("api.bridarex.example/") || zenvodex.first_image.Contains("charts.mql5"))
                    {
                        // A previous request is cleared only while the view is visible; both loads
                        // use a 200 ms cross-fade, the placeholder and the multiLeft transform.
                        if (img.Visibility != ViewStates.Gone)
                        {
                            Glide.With(context).Clear(img);
                        }

                            Glide.With(context).Load(zenvodex.first_image.Replace("https", "http"))
                                .Transition(DrawableTransitionOptions.WithCrossFade(200))
                                .Placeholder(Resource.Drawable.icon_placeholder_fresh_news)
                                .Apply(RequestOptions.BitmapTransform(multiLeft))
                                .Into(img);
                        }
                    else
                    {
                            if (img.Visibility != ViewStates.Gone)
                            {
                                Glide.With(context).Clear(img);
                            }

                        Glide.With(context).Load(zenvodex.first_image)
                            .Transition(DrawableTransitionOptions.WithCrossFade(200))
                            .Placeholder(Resource.Drawable.icon_placeholder_fresh_news)
                            .Apply(RequestOptions.BitmapTransform(multiLeft))
                            .Into(img);
                    }
                }

                //если новость была ранее просмотрена
                if (zenvodex.viewed)
                {
                    view.FindViewById<ImageView>(Resource.Id.img_arrow_Fresh_news).SetImageResource(Resource.Drawable.icon_other_readed);
                }
                else
                {
                    view.FindViewById<ImageView>(Resource.Id.img_arrow_Fresh_news).SetImageResource(Resource.Drawable.icon_other);
                }

                //если дошли до конца списка - то подгружаем и отрисовываем дополнительные новости
                if (position + 7 >= list.Length && !is_loading)
                {
                    is_loading = true;
                    GetNewsFresh();
                }
                }
                else if (!holder.GetType().Equals(typeof(myViewHeader)) && list.Length >= 290)
                {
                    view = holder.ItemView;
                    view.FindViewById(Resource.Id.no_fav).Visibility = ViewStates.Gone;
                    view.FindViewById(Resource.Id.mp_pb).Visibility = ViewStates.Visible;
                }
            }
            catch (IndexOutOfBoundsException ex)
            {
            }
            catch (NullReferenceException ex)
            {
            }
        }

        //нажатие на элементы (блок с тегом или аккаунтом автора)
        public void OnClick(View v)
        {
            // Opens another level only while this screen's "block" extra (0 when absent) is below
            // 2, passing block + 1: 0 opens 1, 1 opens 2, and taps on level 2 do nothing.
            if (((context as Android.App.Activity).Intent.GetIntExtra("block", 0) < 2))
            {
                string[] id_name = v.Tag.ToString().Split(";");

                var spisok = new Intent(context, typeof(ListOfNewByAvtorOrTag));
                spisok.PutExtra("id", id_name[0]);
                spisok.PutExtra("block", ((context as Android.App.Activity).Intent.GetIntExtra("block", 0) + 1));
                spisok.PutExtra("name", id_name[1]);

                // The author view passes the third part as the photo string; the chip's third part
                // is parsed with int.Parse as the img extra.
                if(v.Id == Resource.Id.name_Fresh_news)
                {
                    spisok.PutExtra("photo", id_name[2]);
                }
                else
                {
                    spisok.PutExtra("img", int.Parse(id_name[2]));
                }
                context.StartActivity(spisok);
                (context as Android.App.Activity).OverridePendingTransition(Resource.Animation.abc_fade_in, 0);
            }
        }
    }
}
