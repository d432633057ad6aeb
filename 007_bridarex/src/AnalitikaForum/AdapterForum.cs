// The forum tab's list adapter (the first commit lacks it).
using System;
using System.Threading;
using Android.Content;
using Android.Views;
using Android.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load.Resource.Drawable;
using Bumptech.Glide.Request;

namespace bridarex.AnalitikaForum
{
    /// <summary>
    /// Popular forum posts: title, lead, date, author and the post's first picture. The feed has
    /// one page, so nothing more is loaded on scroll; read marks are kept under "ViewedForum1".
    /// </summary>
    class AdapterForum : BaseAdapterPreview
    {
        public AdapterForum(Context _context, MainNews[] _list, string _str, int _id, ShowNews show) : base(_context, _list, _str, _id, show, "ViewedForum1")
        {
        }

        /// <summary>
        /// After the base update, fetches the forum posts through DownLoadService and puts the same
        /// array into both this adapter and ListOfForumNews.list, so the shared list matches the
        /// rows. NotifyDataSetChanged is posted through RunOnUiThread, which requires the context
        /// to be an Activity.
        /// </summary>
        public override void UpdateContent(IViewParent view)
        {
            base.UpdateContent(view);
            ForumPost[] news = DownLoadService.GetForumData(context);
            list = news;
            ListOfForumNews.list = news;
            ((Android.App.Activity)context).RunOnUiThread(() => { NotifyDataSetChanged(); });
        }

        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                // size shifts rows below the promo row back by one. With promoPosition 3, position
                // 5 reads list[4]. A promoPosition of -1 means there is no promo row and no shift.
                sbyte size = 0;
                if (position > promoPosition && promoPosition != -1)
                    size = 1;
                View view = holder.ItemView;
                // Holders are told apart by exact type: myViewHolderSignal shows the not-found
                // layout, and myViewHolderNews shows a post.
                if (holder.GetType() == typeof(myViewHolderSignal))
                {
                    SetNotFoundLay(view);
                }
                else if (holder.GetType() == typeof(myViewHolderNews))
                {
                    // The tag holds the index into list, with the promo offset removed, not the
                    // adapter position.
                    view.Tag = position - size;
                    ForumPost post = (ForumPost)list[position - size];
                    var img = view.FindViewById<ImageView>(Resource.Id.img_Fresh_news);
                    // The picture is hidden when the post has no images, or when both
                    // short_view_list_overlay and the first short_view_list flag are set.
                    if (post.images == null || post.images.Length == 0 || (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[0]))
                        img.Visibility = ViewStates.Gone;
                    else
                    {
                        img.Visibility = ViewStates.Visible;
                        // Clear cancels a load still pending on this recycled view, so an earlier
                        // post's picture cannot land in it after the new one starts.
                        Glide.With(context).Clear(img);
                        Glide.With(context).Load(post.images[0]).Transition(DrawableTransitionOptions.WithCrossFade(200))
                            .Placeholder(Resource.Drawable.icon_placeholder_fresh_news)
                            .Apply(RequestOptions.BitmapTransform(multiLeft))
                            .Into(img);
                    }
                    view.FindViewById<TextView>(Resource.Id.title_Fresh_news).Text = post.title;
                    view.FindViewById<TextView>(Resource.Id.body_Fresh_news).Text = post.description;
                    view.FindViewById<TextView>(Resource.Id.date_Fresh_news).Text = post.date;
                    view.FindViewById<TextView>(Resource.Id.name_Fresh_news).Text = post.author?.name ?? "";
                    view.FindViewById<TextView>(Resource.Id.img_Fresh_news_1).Visibility = ViewStates.Gone;
                    // Read posts get icon_other_readed as their arrow and unread ones get
                    // icon_other.
                    view.FindViewById<ImageView>(Resource.Id.img_arrow_Fresh_news).SetImageResource(post.viewed ? Resource.Drawable.icon_other_readed : Resource.Drawable.icon_other);
                }
            }
            catch (IndexOutOfRangeException) { }
            catch (NullReferenceException) { }
        }
    }
}
