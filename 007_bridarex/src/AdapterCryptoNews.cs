/*
 * Binds crypto news items into a preview list built on BaseAdapterPreview, and pages in older
 * items as the user scrolls. UpdateContent replaces the list with a freshly fetched first page and
 * shares it through ListOfCryptoNews.list. GetCrypto appends later pages, and OnBindViewHolder
 * fills rows and triggers GetCrypto near the end, guarded by the inherited is_loading flag.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load.Resource.Drawable;
using bridarex.Zenvodex;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace bridarex{
	internal class AdapterCryptoNews : BaseAdapterPreview{
		public AdapterCryptoNews(Context _context, MainNews[] _list, string _str, int _id, ShowNews show, string type) : base(_context, _list, _str, _id, show, type){
		}
		public override void UpdateContent(IViewParent view){
			base.UpdateContent(view);
			CryptoNews[] news = DownLoadService.GetCryptoNews(context, 0, new CancellationToken(false));
			// A failed fetch returns without touching the current list and without notifying.
			if (news == null){
				return;
			}
			ListOfCryptoNews.list = news;
			list = news;
			((Android.App.Activity)context).RunOnUiThread(new System.Action(() => {
				NotifyDataSetChanged();
			}));
		}
		private async void GetCrypto(){
			if (list.Length < 290){
				int lenght = 0;
				cancelTokenSource = new CancellationTokenSource();
				token = cancelTokenSource.Token;
				int p = list.Length;
				CryptoNews[] news = null;
				await Task.Run(() => {
					// Requests items older than the last one held, using its timestamp minus one.
					news = DownLoadService.GetCryptoNews(context, list[list.Length - 1].timestamp - 1, token);
				});
				// The inserted count is the growth of the list after Union, so duplicates are
				// excluded. For example, 20 items plus 15 fetched, 2 of them already held, gives
				// 33, and 13 rows starting at 20 are announced. A null result announces zero rows.
				if (news != null){
					list = list.Union(news).ToArray();
					lenght = list.Length - p;
				}
				NotifyItemRangeInserted(p, lenght);
				is_loading = false;
			}
		}
		public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position){
			try{
				sbyte smesh = 0;
				if (position > promoPosition && promoPosition != -1){
					smesh = 1;
				}
				var itemView = holder.ItemView;
				if (holder.GetType() == typeof(myViewHolderSignal)){
					SetNotFoundLay(itemView);
				}else if (holder.GetType() == typeof(myViewHolderNews)){
					itemView = holder.ItemView;
					var img_news = itemView.FindViewById<ImageView>(Resource.Id.image_news);
					if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[0]){
						img_news.Visibility = ViewStates.Gone;
						itemView.FindViewById<TextView>(Resource.Id.desc).Visibility = ViewStates.Gone;
					}
					// The author and domain labels are hidden first so recycled rows do not keep
					// them; the domain reappears only when it is non-empty.
					itemView.FindViewById<TextView>(Resource.Id.avtor).Visibility = ViewStates.Gone;
					itemView.FindViewById<TextView>(Resource.Id.domen).Visibility = ViewStates.Gone;
					itemView.Tag = position - smesh;
					CryptoNews sp = (CryptoNews)list[position - smesh];
					itemView.FindViewById<TextView>(Resource.Id.mainname).Text = sp.title;
					itemView.FindViewById<TextView>(Resource.Id.desc).Text = sp.description + "...";
					itemView.FindViewById<TextView>(Resource.Id.date).Text = sp.date;
					if (sp.domen != ""){
						itemView.FindViewById<TextView>(Resource.Id.domen).Text = sp.domen;
						itemView.FindViewById<TextView>(Resource.Id.domen).Visibility = ViewStates.Visible;
					}
					// Images load only when the compact setting has not hidden the view; the old
					// request is cleared and the image is stretched with FitXy.
					if (img_news.Visibility != ViewStates.Gone){
						img_news.SetScaleType(ImageView.ScaleType.FitXy);
						Glide.With(context).Clear(img_news);
                        Glide.With(context).Load(sp.first_image).Transition(new DrawableTransitionOptions().CrossFade(200)).Placeholder(Resource.Drawable.load).Apply(Bumptech.Glide.Request.RequestOptions.BitmapTransform(multiLeft)).Into(img_news);
					}
					// The next page is requested once the position is within 7 of the list length:
					// with 20 items, position 13 triggers it.
					if (position + 7 >= list.Length && !is_loading){
						is_loading = true;
						GetCrypto();
					}
					if (sp.viewed){
						itemView.FindViewById<ImageView>(Resource.Id.visibility).SetImageResource(Resource.Drawable.eye_open);
					}else{
						itemView.FindViewById<ImageView>(Resource.Id.visibility).SetImageResource(Resource.Drawable.eye_not_open);
					}
				}else if (list.Length >= 290){
					itemView = holder.ItemView;
					itemView.FindViewById(Resource.Id.pg).Visibility = ViewStates.Gone;
					itemView.FindViewById(Resource.Id.news_not_found).Visibility = ViewStates.Visible;
				}
			}catch (IndexOutOfRangeException){
			}catch (NullReferenceException){
			}
		}
	}
}
