/*
 * Lists photo news in a paged RecyclerView, showing title, date, description, the medium version
 * of the first body image via Glide, the read state and the first tag's name. Binding within seven
 * positions of the end calls GetNewsPhoto, which fetches older items on a background task and
 * appends them; is_loading blocks a second request and paging ends at 290 items.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Resource.Drawable;
using Bumptech.Glide.Request;
using bridarex.News;
using Newtonsoft.Json.Linq;

namespace bridarex
{
    using System.Linq;

    internal class AdapterPhotoNews : BaseAdapterPreview
    {
        public AdapterPhotoNews(Context _context, MainNews[] _list, string _str, int _id, ShowNews show, string type) : base(_context, _list, _str, _id, show, type)
        {

        }

        //обновить контент после обновления бд
        public override void UpdateContent(IViewParent view)
        {
            base.UpdateContent(view);

            PhotoNews[] news = DownLoadService.GetNewsPhoto(context, 0, new CancellationToken());
            if (news != null)
            {
                list = news;
                // A null result keeps the current list and static copy but still redraws.
                ListOfPhotoNews.list = news;
            }

            ((Android.App.Activity)context).RunOnUiThread(() => { NotifyDataSetChanged(); });
        }

        async private void GetNewsPhoto()
        {
            if (list.Length < 290)
            {
                cancelTokenSource = new CancellationTokenSource();
                token = cancelTokenSource.Token;
                var size = list.Length;
                var lenght = 0;
                var news = await Task.Run(() =>
                {
                    // Requests items older than the last one, whose timestamp minus one is read
                    // inside the task, so the list must be non-empty.
                    return DownLoadService.GetNewsPhoto(context, list[list.Length - 1].timestamp - 1, token);
                });
                if (news != null)
                {
                    // Union drops items equal to existing ones; the inserted count is the growth,
                    // so 20 items becoming 36 inserts 16 at position 20, and a null page inserts
                    // 0.
                    list = list.Union(news).ToArray();
                    lenght = list.Length - size;
                }
                NotifyItemRangeInserted(size, lenght);
                // Reset after notifying, so later binds near the end can request again.
                is_loading = false;
            }
        }

        //функция вызывается автоматически каждый раз, когда новая строка появляется в поле просмотра
        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // A NullReferenceException, such as from a null tags array, is swallowed and leaves
            // the row partly bound.
            try
            {
                sbyte size = 0;
                // Rows past the promo slot read one index back: promoPosition 4 and position 9
                // bind list[8]; -1 means no promo.
                if (position > promoPosition && promoPosition != -1)
                {
                    size = 1;
                }

                //если текущий холдер === холдер для пустого сообщения то создаем его разметку
                View view = holder.ItemView;
                if (holder.GetType() == typeof(myViewHolderSignal))
                {
                    SetNotFoundLay(view);
                }
                //если текущий холдер === холдер для отображения данных создаем его разметку
                else if (holder.GetType() == typeof(myViewHolderNews))
                {
                    view = holder.ItemView;

                    // The short-view setting hides the image and body, and a hidden image is not
                    // loaded below.
                    var img = view.FindViewById<ImageView>(Resource.Id.img_Fresh_news);
                    //если включено стандартное отображение списка (такое на большем экране отображение списка)
                    if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[0])
                    {
                        //скрываем изображение
                        img.Visibility = ViewStates.Gone;

                        //скрываем блок текста для изображения
                        view.FindViewById<TextView>(Resource.Id.body_Fresh_news).Visibility = ViewStates.Gone;
                    }

                    // The author name view is always hidden for photo rows.
                    view.FindViewById<TextView>(Resource.Id.name_Fresh_news).Visibility = ViewStates.Gone;

                    // Tag keeps the list index, not the adapter position.
                    view.Tag = position - size;

                    //назначаем данные из бд для каждого отдельного элемента списка
                    PhotoNews photo = (PhotoNews)list[position - size];
                    view.FindViewById<TextView>(Resource.Id.title_Fresh_news).Text = photo.title;
                    view.FindViewById<TextView>(Resource.Id.date_Fresh_news).Text = photo.date;
                    view.FindViewById<TextView>(Resource.Id.body_Fresh_news).Text = photo.description;

                    //загружаем изображение новости с использованием библиотеки Glide и удаляем старые данные с кеша если ImageView не виден
                    if (img.Visibility != ViewStates.Gone)
                    {
                        // Clearing first cancels any pending load for the recycled view; body[0]
                        // means every photo item needs at least one body image.
                        Glide.With(context).Clear(img);
                        Glide.With(context).Load(photo.body[0].medium).Transition(DrawableTransitionOptions.WithCrossFade(200))
                            .Placeholder(Resource.Drawable.icon_placeholder_fresh_news)
                            .Apply(RequestOptions.BitmapTransform(multiLeft))
                            .Into(img);
                    }

                    // With 30 items, binding position 23 starts the next page; is_loading is set
                    // first so later binds skip it.
                    if (position + 7 >= list.Length && !is_loading)
                    {
                        is_loading = true;
                        GetNewsPhoto();
                    }

                    //если новость была ранее просмотрена
                    if (photo.viewed)
                    {
                        view.FindViewById<ImageView>(Resource.Id.img_arrow_Fresh_news).SetImageResource(Resource.Drawable.icon_other_readed);
                    }
                    else
                    {
                        view.FindViewById<ImageView>(Resource.Id.img_arrow_Fresh_news).SetImageResource(Resource.Drawable.icon_other);
                    }
                    var lenght = photo.tags.Length;
                    TextView tag = view.FindViewById<TextView>(Resource.Id.img_Fresh_news_1);
                    try
                    {
                        // The chip shows the name field of the first tag parsed as JSON; an empty
                        // tags array or unparsable JSON falls back to "#BRIDAREX".
                        tag.Text = JObject.Parse(photo.tags[0]?.ToString()??"")["name"]?.ToString()??"";
                    }
                    catch (IndexOutOfRangeException ex)
                    {
                        tag.Text = "#BRIDAREX";
                    }
                    catch (Newtonsoft.Json.JsonReaderException e)
                    {
                        tag.Text = "#BRIDAREX";
                    }
                }
                else if (list.Length >= 290)
                {
                    // Once the list holds 290 items, other holders hide no_fav and show mp_pb.
                    view = holder.ItemView;
                    view.FindViewById(Resource.Id.no_fav).Visibility = ViewStates.Gone;
                    view.FindViewById(Resource.Id.mp_pb).Visibility = ViewStates.Visible;
                }
            }
            catch (NullReferenceException ex)
            {
            }
        }
    }
}
