/*
 * Binds video news rows and pages through the feed with a string cursor, next, rather than
 * timestamps. UpdateContent requests again from an empty cursor. On success it replaces the list
 * and cursor both here and in the static ListOfForexTV fields. GetVideo appends the page for the
 * current cursor and reports only the newly added rows to the RecyclerView. OnBindViewHolder fills
 * each row, chooses either the remote image or a fallback icon, and triggers GetVideo near the end
 * of the list while fewer than 290 items are held.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Java.Lang;
using Bumptech.Glide;
using Bumptech.Glide.Load.Resource.Drawable;
using Bumptech.Glide.Request;
using static bridarex.Manager_Configuration;

namespace bridarex.Zenvodex
{
    class AdapterVideoNews : BaseAdapterPreview
    {
        /// <summary>
        /// The list kind handed to the base is fixed to ViewedVideoNews1, and the caller's cursor
        /// is kept for the first GetVideo request.
        /// </summary>
        public AdapterVideoNews(Context _context, MainNews[] _list, string _str, int _id, string _next, ShowNews show) : base(_context, _list, _str, _id, show, "ViewedVideoNews1")
        {
            next = _next;
        }

        public override string getNext()
        {
            return next;
        }

        public override void UpdateContent(Android.Views.IViewParent view)
        {
            base.UpdateContent(view);
            // The request uses an empty cursor instead of next, so a refresh restarts the list
            // rather than growing it; the token can never be cancelled. On a null result nothing
            // is replaced and no notify is posted.
            pocketVideoNews _video = DownLoadService.GetVideo(context, "", new CancellationToken());
            if (_video != null && _video.news != null)
            {
                // The new page and cursor go to the static ListOfForexTV fields too, keeping that
                // copy in step with the adapter.
                this.list = _video.news;
                next = _video.next;
                list = _video.news;
                ListOfForexTV.list = _video.news;
                ListOfForexTV.next = _video.next;
                ((Activity)context).RunOnUiThread(() =>
                {
                    this.NotifyDataSetChanged();
                });
            }
        }

        async void GetVideo()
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
                    // The cursor is advanced only when a page arrives; on a null result lenght
                    // stays 0 and an empty range is reported.
                    pocketVideoNews _news = DownLoadService.GetVideo(context, next, token);
                    if (_news != null && _news.news != null)
                    {
                        this.next = _news.next;
                        // Union drops items equal to ones already held, so lenght counts only
                        // the rows that were added.
                        this.list = list.Union(_news.news).ToArray();
                        lenght = this.list.Length - last_lenght;
                    }
                });
                // For example, 30 items and a 20-item page with 5 repeats give 45 items, so 15
                // rows are inserted starting at position 30.
                NotifyItemRangeInserted(last_lenght, lenght);

                is_loading = false;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                sbyte deltaPosition = 0;
                // A promo row at promoPosition shifts every later row by one. With promoPosition
                // 2, position 4 binds list[3].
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
                    // This value is overwritten further down with the data index, and that later
                    // value is the one the row keeps.
                    view.Tag = position;

                    ImageView Im = view.FindViewById<ImageView>(Resource.Id.Normal_Img);
                    if (user_Settings.short_view_list_overlay && user_Settings.short_view_list[0])
                    {
                        Im.Visibility = ViewStates.Gone;
                        view.FindViewById<TextView>(Resource.Id.text).Visibility = ViewStates.Gone;
                    }

                    view.FindViewById<TextView>(Resource.Id.countLastPosts).Visibility = ViewStates.Gone;
                    view.FindViewById<TextView>(Resource.Id.new_not_viewed).Visibility = ViewStates.Gone;
                    (view.FindViewById<TextView>(Resource.Id.countLastPosts).Parent.Parent as View).Visibility = ViewStates.Gone;

                    VideoNews data = (VideoNews)list[position - deltaPosition];
                    view.FindViewById<TextView>(Resource.Id.label_Normal).Text = data.title;
                    // A recycled row may come from either case, so an empty description hides the
                    // summary. A non-empty one shows it again, unless short_view_list_overlay and
                    // short_view_list[0] both hide it.
                    if (data.description != "")
                    {
                        view.FindViewById<TextView>(Resource.Id.text).Text = data.description;
                        if (!(user_Settings.short_view_list_overlay && user_Settings.short_view_list[0]))
                        {
                            view.FindViewById<TextView>(Resource.Id.text).Visibility = ViewStates.Visible;
                        }
                    }
                    else
                    {
                        view.FindViewById<TextView>(Resource.Id.text).Visibility = ViewStates.Gone;
                    }


                    view.FindViewById<TextView>(Resource.Id.date).Text = data.date;
                    view.Tag = position - deltaPosition;
                    // Without an image URL the row shows the TV icon instead. Clear comes first so
                    // that a pending load from a previous row cannot overwrite the icon.
                    if (data.first_image != null && data.first_image != "")
                    {
                        if (Im.Visibility != ViewStates.Gone)
                        {
                            Glide.With(context).Clear(Im);
                            Glide.With(context).Load(data.first_image).Transition(new DrawableTransitionOptions().CrossFade(200)).Placeholder(Resource.Drawable.dap_image).Apply(RequestOptions.BitmapTransform(multiLeft)).Into(Im);
                        }
                    }
                    else
                    {
                        Glide.With(context).Clear(Im);
                        Im.SetImageResource(Resource.Drawable.baseline_tv_48);
                    }

                    if (data.viewed)
                    {
                        view.FindViewById<ImageView>(Resource.Id.viewStatus).SetImageResource(Resource.Drawable.checkbox_marked);

                    }
                    else
                    {
                        view.FindViewById<ImageView>(Resource.Id.viewStatus).SetImageResource(Resource.Drawable.checkbox_blank_outline);

                    }


                    // Prefetch: with 30 items, binding position 23 meets 23 + 7 >= 30 and starts
                    // GetVideo, unless is_loading shows a request is already running.
                    if (position + 7 >= list.Length)
                    {
                        if (!is_loading)
                        {
                            is_loading = true;
                            GetVideo();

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
