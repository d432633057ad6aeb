/*
 * Binds Russian economy news items into list rows and pages older items in as the user nears the
 * end of the list. UpdateContent is run on a pool thread by the fragments. It reloads the first
 * page and publishes it both to this adapter and to the static ListOfRussianNews.list.
 * OnBindViewHolder starts GetNewsRussia when a bound row is within seven rows of the end, and the
 * shared is_loading flag lets only one page request start at a time. Paging stops adding items
 * once the list holds 290.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load.Engine;
using Bumptech.Glide.Load.Resource.Bitmap;
using Bumptech.Glide.Load.Resource.Drawable;
using Bumptech.Glide.Request;
using Bumptech.Glide.Request.Target;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Android.Views.View;
using static bridarex.Manager_Configuration;

namespace bridarex.Zenvodex
{
    class AdapterEconomyRussia : BaseAdapterPreview
    {
        public AdapterEconomyRussia(Context _context, MainNews[] _list, string _str, int _id, ShowNews show, string type) : base(_context, _list, _str, _id, show, type)
        {
        }

        public override void UpdateContent(IViewParent view)
        {
            base.UpdateContent(view);
            // Timestamp 0 is the same request the fragment makes for its first load, and a freshly
            // made CancellationToken can never be cancelled, so OnStop cannot stop this refresh.
            // If the download returns null, both lists keep their old items but the view is still
            // notified.
            EconomyRussia[] loaded = DownLoadService.GetEconomicRusssia(this.context, 0, new CancellationToken());
            if (loaded != null)
            {
                ListOfRussianNews.list = loaded;
                list = loaded;
            }
            ((Activity)context).RunOnUiThread(() =>
            {
                this.NotifyDataSetChanged();
            });
        }

        async void GetNewsRussia()
        {
            int lenght = 0;
            if (this.list.Length < 290)
            {
                // A new source is made for every page; the fragment's OnStop cancels whichever one
                // is current.
                cancelTokenSource = new CancellationTokenSource();
                token = cancelTokenSource.Token;
                int last_lenght = this.list.Length;
                await Task.Run(() =>
                {
                    // The last item's timestamp minus 1 is the cursor for the next page, which
                    // keeps that item's own timestamp out of the request.
                    EconomyRussia[] loaded = DownLoadService.GetEconomicRusssia(this.context, this.list[this.list.Length - 1].timestamp - 1, token);
                    if (loaded != null)
                    {
                        lenght = loaded.Length;
                        // Union drops items that compare equal to ones already held, so
                        // overlapping pages do not add repeat rows.
                        this.list = this.list.Union(loaded).ToArray();
                    }

                });
                // The inserted count is new length minus old. For example, 40 items plus a 20-item
                // page with 2 repeats gives 58 items, so 18 rows are inserted at 40. A null page
                // inserts none.
                NotifyItemRangeInserted(last_lenght, this.list.Length - last_lenght);
                is_loading = false;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                sbyte deltaPosition = 0;
                // A promo row at promoPosition shifts every later row by one. With promoPosition
                // 3, position 5 reads list[4], while positions up to 3 read list[position].
                if (position > promoPosition && promoPosition != -1)
                {
                    deltaPosition = 1;
                }
                View view = holder.ItemView;
                if (holder.GetType() == typeof(myViewHolderSignal))
                {
                    this.SetNotFoundLay(view);
                }
                else
                if (holder.GetType() == typeof(myViewHolderNews))
                {
                    view = holder.ItemView;
                    ImageView Im = view.FindViewById<ImageView>(Resource.Id.Normal_Img);

                    // When short_view_list_overlay and short_view_list[0] are both set, the
                    // picture and summary are hidden; the Glide load below is then skipped because
                    // it checks the image's visibility.
                    if (user_Settings.short_view_list_overlay && user_Settings.short_view_list[0])
                    {
                        Im.Visibility = ViewStates.Gone;
                        view.FindViewById<TextView>(Resource.Id.text).Visibility = ViewStates.Gone;
                    }



                    EconomyRussia data = (EconomyRussia)list[position - deltaPosition];


                    view.Tag = position - deltaPosition;


                    view.FindViewById<TextView>(Resource.Id.label_Normal).Text = data.title;
                    view.FindViewById<TextView>(Resource.Id.text).Text = data.description + "...";



                    view.FindViewById<TextView>(Resource.Id.date).Text = data.date;
                    view.FindViewById<TextView>(Resource.Id.countLastPosts).Visibility = ViewStates.Gone;
                    view.FindViewById<TextView>(Resource.Id.new_not_viewed).Visibility = ViewStates.Gone;
                    (view.FindViewById<TextView>(Resource.Id.countLastPosts).Parent.Parent as View).Visibility = ViewStates.Gone;

                    if (data.viewed)
                    {
                        view.FindViewById<ImageView>(Resource.Id.viewStatus).SetImageResource(Resource.Drawable.checkbox_marked);

                    }
                    else
                    {
                        view.FindViewById<ImageView>(Resource.Id.viewStatus).SetImageResource(Resource.Drawable.checkbox_blank_outline);

                    }

                    if (Im.Visibility != ViewStates.Gone)
                    {
                        // Clearing first cancels any load still bound to this recycled ImageView,
                        // so an image meant for an earlier row cannot land in it.
                        Glide.With(context).Clear(Im);
                        Glide.With(context).Load(data.first_image).Transition(new DrawableTransitionOptions().CrossFade(200)).Placeholder(Resource.Drawable.dap_image).Apply(RequestOptions.BitmapTransform(multiLeft)).Into(Im);
                    }


                    // Prefetch: with 40 items, binding position 33 meets 33 + 7 >= 40 and starts
                    // the next page, unless is_loading shows one is already running.
                    if (position + 7 >= list.Length)
                    {
                        if (!is_loading)
                        {
                            is_loading = true;
                            GetNewsRussia();

                        }

                    }
                }
                else
                if(this.list.Length >= 290)
                {
                    view = holder.ItemView;
                    view.FindViewById(Resource.Id.scrlTop).Visibility = ViewStates.Gone;
                    view.FindViewById(Resource.Id.score).Visibility = ViewStates.Visible;
                }
            }
            catch (NullReferenceException) { }
        }
    }
}
