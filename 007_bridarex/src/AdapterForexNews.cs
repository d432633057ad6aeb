/*
 * Lists forex headlines in a paged RecyclerView, binding title, date, type icon, tint colour and
 * read state into myViewHolderNews rows. UpdateContent reloads the newest page and replaces the
 * list only when its first id changed. Binding a row within seven positions of the end calls
 * GetNewsForex, which fetches older items in the background and appends them. The is_loading flag
 * is set before that call and cleared after the append, so binds in between start no second page,
 * and paging stops at 290 items.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Resource.Drawable;
using Bumptech.Glide.Request;
using bridarex.News;
using Newtonsoft.Json.Linq;

namespace bridarex
{
    using Android.Graphics;
    using Java.Net;
    using System.Linq;
    using System.Security.AccessControl;

    internal class AdapterForexNews : BaseAdapterPreview
    {
        public AdapterForexNews(Context _context, MainNews[] _list, string _str, int _id, ShowNews show) : base(_context, _list, _str, _id, show, "ViewedForexNews1")
        {
        }

        public override void UpdateContent(IViewParent view)
        {
            base.UpdateContent(view);

            // Since value 0 asks for the newest page; a default CancellationToken can never be
            // cancelled, so this request ignores cancelTokenSource.
            ForexNews[] news = DownLoadService.GetNewsForex(context, 0, new CancellationToken());
            ListOfForexNews.list = news;
            // Replaces and redraws only for a non-empty page whose first id differs: if both start
            // with id 42 nothing changes, while an empty current list takes any page; the redraw
            // is posted to the UI thread.
            if (news != null && news.Length > 0 && (list.Length == 0 || list[0].id != news[0].id))
            {
                list = news;
                ((Android.App.Activity)context).RunOnUiThread(() => { NotifyDataSetChanged(); });
            }
        }

        async private void GetNewsForex()
        {
            // Needs a non-empty list, because the last item's timestamp seeds the request.
            if (list.Length < 290)
            {
                var lenght = 0;
                cancelTokenSource = new CancellationTokenSource();
                token = cancelTokenSource.Token;
                var size = list.Length;
                var merged = list;
                await Task.Run(() =>
                {
                    // Requests items older than the last one (its timestamp minus one); Union
                    // keeps order and drops items equal to existing ones, so 20 items plus a
                    // 20-item page sharing one give 39.
                    var news = DownLoadService.GetNewsForex(context, merged[merged.Length - 1].timestamp - 1, token);
                    if (news != null)
                    {
                        lenght = news.Length;
                        merged = merged.Union(news).ToArray();
                    }
                });
                list = merged;
                // size is the count before the append, so the 39-item example inserts 19 rows at
                // position 20; a null page inserts none.
                NotifyItemRangeInserted(size, list.Length - size);
                is_loading = false;
            }
        }

        //функция вызывается автоматически каждый раз, когда новая строка появляется в поле просмотра
        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // Any NullReferenceException during binding is swallowed, leaving the row partly
            // bound.
            try
            {
                // Rows after the promo slot are one past their list index: with promoPosition 5,
                // position 8 reads list[7]; -1 means no promo slot.
                sbyte size = 0;
                if (position > promoPosition && promoPosition != -1)
                {
                    size = 1;
                }

                //если текущий холдер === холдер для пустого сообщения то создаем его разметку
                View view = holder.ItemView;
                // The holder's runtime type picks the row kind; other holders hide no_fav and show
                // mp_pb once the list holds 290 items.
                if (holder.GetType() == typeof(myViewHolderSignal))
                {
                    SetNotFoundLay(view);
                }
                //если текущий холдер === холдер для отображения данных создаем его разметку
                else if (holder.GetType() == typeof(myViewHolderNews))
                {
                    view = holder.ItemView;
                    //назначаем данные из бд для каждого отдельного элемента списка
                    ForexNews forex = (ForexNews)list[position - size];
                    view.FindViewById<TextView>(Resource.Id.title_Fresh_news).Text = forex.title;
                    view.FindViewById<TextView>(Resource.Id.date_Fresh_news).Text = forex.date;
                    view.FindViewById<ImageView>(Resource.Id.img_type_news)
                        .SetImageResource(forex.id_img);
                    // Tag keeps the list index, not the adapter position.
                    view.Tag = position - size;

                    Android.Graphics.Drawables.Drawable wrapDrawable =
                        DrawableCompat.Wrap(view.FindViewById<ImageView>(Resource.Id.img_type_news).Background);
                    DrawableCompat.SetTint(wrapDrawable, new Android.Graphics.Color(forex.color));

                    // Both branches set the arrow, so a recycled row never keeps the previous
                    // item's read state.
                    if (forex.viewed)
                    {
                        view.FindViewById<ImageView>(Resource.Id.img_arrow_Fresh_news)
                            .SetImageResource(Resource.Drawable.icon_other_readed);
                    }
                    else
                    {
                        view.FindViewById<ImageView>(Resource.Id.img_arrow_Fresh_news).SetImageResource(
                            Resource.Drawable.icon_other);
                    }

                    // Compares the adapter position with the list length: with 30 items, binding
                    // position 23 starts a load.
                    if (position + 7 >= list.Length && !is_loading)
                    {
                        is_loading = true;
                        GetNewsForex();
                    }
                }
                else if (list.Length >= 290)
                {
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

    //создаем собственный класс для хранения холдеров (хранитель макета для каждой строки списка)
    public class myViewHolderNews : AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder, View.IOnClickListener
    {
        public IClickListener listener;
        // The pattern row's text views, as AdapterPattern binds them.
        public TextView body => ItemView.FindViewById<TextView>(Resource.Id.body);
        public TextView title => ItemView.FindViewById<TextView>(Resource.Id.title);
        public TextView instrument => ItemView.FindViewById<TextView>(Resource.Id.instrument);
        public TextView timeframe => ItemView.FindViewById<TextView>(Resource.Id.timeframe);
        public TextView type => ItemView.FindViewById<TextView>(Resource.Id.type);
        public TextView time => ItemView.FindViewById<TextView>(Resource.Id.time);

        /// <summary>
        /// Registers itself on the row view, so every tap reaches OnClick, which does nothing
        /// without a listener.
        /// </summary>
        public myViewHolderNews(View _view, IClickListener _listener = null) : base(_view)
        {
            listener = _listener;
            _view.SetOnClickListener(this);
        }

        public void OnClick(View v)
        {
            if (listener != null)
            {
                // AdapterPosition counts any promo row, unlike the list index kept in the view's
                // Tag.
                listener.onClick(v, AdapterPosition);
            }
        }
    }
}
