/*
 * Lists humor items in a paged RecyclerView, showing title, description, date, a small image via
 * Glide and the read state, with the tag chip and author views hidden. Binding within seven
 * positions of the end calls GetHumor, which fetches older items on a background task and appends
 * them; is_loading blocks a second request and paging ends at 290 items.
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
using bridarex.Zenvodex;

namespace bridarex
{
    using System.Linq;

    internal class AdapterHumorNews : BaseAdapterPreview
    {
        public AdapterHumorNews(Context _context, MainNews[] _list, string _str, int _id, ShowNews show, string type) : base(_context, _list, _str, _id, show, type)
        {
            
        }

        //обновить контент после обновления бд
        public override void UpdateContent(IViewParent view)
        {
            base.UpdateContent(view);

            // Reloads the first page and replaces the list when it arrives, then redraws on the UI thread.
            HumorNews[] news = DownLoadService.GetHumor(context, 0, new CancellationToken());
            if (news != null)
            {
                list = news;
                // A null result leaves both the list and the shared static copy unchanged, but the
                // redraw is still posted.
                ListOfHumorNews.list = news;
            }

            ((Android.App.Activity)context).RunOnUiThread(() => { NotifyDataSetChanged(); });
        }

        async private void GetHumor()
        {
            if (list.Length < 290)
            {
                var lenght = 0;
                cancelTokenSource = new CancellationTokenSource();
                token = cancelTokenSource.Token;
                var size = list.Length;
                // The cutoff is read from the last item's timestamp minus one before the
                // background task starts, so the list must be non-empty.
                var since = list[list.Length - 1].timestamp - 1;
                var news = await Task.Run(() =>
                {
                    return DownLoadService.GetHumor(context, since, token);
                });
                if (news != null)
                {
                    lenght = news.Length;
                    // Merging happens after the await; Union drops items equal to existing ones,
                    // so 25 items plus a 25-item page sharing two give 48 and insert 23 rows at
                    // position 25.
                    list = list.Union(news).ToArray();
                }
                NotifyItemRangeInserted(size, list.Length - size);
                // Reset after notifying, so later binds near the end can fetch again.
                is_loading = false;
            }
        }
        //функция вызывается автоматически каждый раз, когда новая строка появляется в поле просмотра
        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // IndexOutOfRangeException and NullReferenceException are swallowed, leaving the row
            // partly bound.
            try
            {
                sbyte size = 0;
                // With promoPosition 2, position 4 binds list[3]; -1 means no promo offset.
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
                    // The short-view setting hides the image and body first, which later also
                    // skips the Glide load.
                    var img = view.FindViewById<ImageView>(Resource.Id.img_Fresh_news);
                    //если включено стандартное отображение списка (такое на большем экране отображение списка)
                    if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[0])
                    {
                        //скрываем изображение
                        img.Visibility = ViewStates.Gone;

                        //скрываем блок текста для изображения
                        view.FindViewById<TextView>(Resource.Id.body_Fresh_news).Visibility = ViewStates.Gone;
                    }

                    // Tag stores the list index, not the adapter position.
                    view.Tag = position - size;

                    //назначаем данные из бд для каждого отдельного элемента списка
                    HumorNews zenvodex = (HumorNews)list[position - size];
                    // Line breaks are stripped from the title; the description always gets a
                    // trailing "...".
                    view.FindViewById<TextView>(Resource.Id.title_Fresh_news).Text = zenvodex.title.Replace("\n", "");
                    view.FindViewById<TextView>(Resource.Id.body_Fresh_news).Text = zenvodex.description + "...";
                    view.FindViewById<TextView>(Resource.Id.date_Fresh_news).Text = zenvodex.date;
                    // The chip, the author name and the author view's grandparent are always
                    // hidden for humor rows.
                    view.FindViewById<TextView>(Resource.Id.img_Fresh_news_1).Visibility = ViewStates.Gone;
                    view.FindViewById<TextView>(Resource.Id.name_Fresh_news).Visibility = ViewStates.Gone;
                    (view.FindViewById<TextView>(Resource.Id.name_Fresh_news).Parent.Parent as View).Visibility = ViewStates.Gone;
                    // FitXy stretches the image to fill the view, ignoring its aspect ratio.
                    img.SetScaleType(ImageView.ScaleType.FitXy);

                    //загружаем изображение новости с использованием библиотеки Glide и удаляем старые данные с кеша если ImageView не виден
                    if (img.Visibility != ViewStates.Gone)
                    {
                        // Only visible views get a load: the old request is cleared so a recycled
                        // row cannot show the previous item's image.
                        Glide.With(context).Clear(img);
                        Glide.With(context).Load(zenvodex.small).Transition(DrawableTransitionOptions.WithCrossFade(200))
                            .Placeholder(Resource.Drawable.icon_placeholder_fresh_news)
                            .Apply(RequestOptions.BitmapTransform(multiLeft))
                            .Into(img);
                    }

                    // With 30 items, binding position 23 sets is_loading and starts the next page.
                    if (position + 7 >= list.Length && !is_loading)
                    {
                        is_loading = true;
                        GetHumor();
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
                }
                else if (list.Length >= 290)
                {
                    // Once paging has stopped at 290 items, other holders hide no_fav and show
                    // mp_pb.
                    view = holder.ItemView;
                    view.FindViewById(Resource.Id.no_fav).Visibility = ViewStates.Gone;
                    view.FindViewById(Resource.Id.mp_pb).Visibility = ViewStates.Visible;
                }
            }
            catch (IndexOutOfRangeException ex)
            {

            }
            catch (NullReferenceException ex)
            {
            }
        }
    }
}
