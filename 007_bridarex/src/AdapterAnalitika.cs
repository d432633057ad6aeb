/*
 * Binds analytics news items into a RecyclerView list built on BaseAdapterPreview, and pages in
 * older items as the user nears the end. UpdateContent reloads the first page and publishes it
 * both to ListOfAnaliticNews.list and to the adapter. OnBindViewHolder fills each row and, close
 * to the bottom, starts GetAnalitika, which fetches items older than the last one held and merges
 * them in. The inherited is_loading flag is set before a page request and cleared after it, and
 * paging stops once 290 items are held. Clicks on a row's type or author label open
 * ListOfNewByAvtorOrTag.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load.Resource.Drawable;
using bridarex.Zenvodex;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AndroidX.Core.Text;
using AndroidX.Core.View;

namespace bridarex{
	internal class AdapterAnalitika : BaseAdapterPreview, View.IOnClickListener{
		/// <summary>
		/// Flips on every bind that loads an image by URL, alternating the chosen drawable between
		/// the dark and light no-image resources.
		/// </summary>
		private bool is_no_image;
		/// <summary>
		/// Passed to every analytics request, both the first page and later pages.
		/// </summary>
		public string sort;
		/// <summary>
		/// 1 hides the type label and 2 hides the author label; other values show both when the
		/// item's data allows.
		/// </summary>
		public byte fromAvtorTag;
		/// <summary>
		/// Screen width is read only when a context is given; it is the target width when inline
		/// base64 images are scaled in OnBindViewHolder.
		/// </summary>
		public AdapterAnalitika(Context _context, MainNews[] _list, string _str, int _id, ShowNews show) : base(_context, _list, _str, _id, show, "ViewedAnalitika1"){
			if (_context != null){
				width_screen = Manager_Configuration.getScreenWidth(context as Android.App.Activity);
			}
		}
		public override void UpdateContent(Android.Views.IViewParent view){
			base.UpdateContent(view);
			// Timestamp 0 asks for the newest page; the request runs on the calling thread, and
			// only the change notification is posted to the UI thread.
			Analitika[] news = DownLoadService.GetAnalitika(context, 0, new CancellationToken(false), sort);
			// After this the shared static list and the adapter's list refer to the same array.
			ListOfAnaliticNews.list = news;
			list = news;
			((Android.App.Activity)context).RunOnUiThread(new System.Action(() => {
				NotifyDataSetChanged();
			}));
		}
		private async void GetAnalitika(){
			// Paging stops at 290 items; the bind code then shows the not-found footer instead of
			// the loader.
			if (list.Length < 290){
				int lenght = 0;
				// A fresh token source is created for each page and kept in the inherited fields.
				cancelTokenSource = new CancellationTokenSource();
				token = cancelTokenSource.Token;
				int p = list.Length;
				await Task.Run(() => {
					// Asks for items strictly older than the last one held: with a last timestamp
					// of 1000 the request starts at 999, so the boundary item is not fetched
					// again.
					Analitika[] news = DownLoadService.GetAnalitika(context, list[list.Length - 1].timestamp - 1, token, sort);
					if (news != null){
						lenght = news.Length;
						// Union also drops items that compare equal to ones already held, so
						// overlapping pages are not shown twice.
						list = list.Union(news).ToArray();
					}
				});
				// This runs after the await on the caller's context, so when started from a bind
				// it notifies on the UI thread. Clearing is_loading afterwards lets the next bind
				// near the end request another page.
				NotifyDataSetChanged();
				is_loading = false;
			}
		}
		public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position){
			try{
				// smesh is 1 for rows after the promo row so that list indices skip it: with
				// promoPosition 3, position 5 reads list[4]. A promoPosition of -1 means there is
				// no promo row.
				sbyte smesh = 0;
				if (position > promoPosition && promoPosition != -1){
					smesh = 1;
				}
				var itemView = holder.ItemView;
				// The holder type picks the row kind: signal rows show the not-found layout, news
				// rows are bound from the list, and any other row becomes the end footer once 290
				// items are held.
				if (holder.GetType() == typeof(myViewHolderSignal)){
					SetNotFoundLay(itemView);
				}else if (holder.GetType() == typeof(myViewHolderNews)){
					itemView = holder.ItemView;
					var img_news = itemView.FindViewById<ImageView>(Resource.Id.image_news);
					Analitika sp = (Analitika)list[position - smesh];
					// The row tag stores the item's list index, not the adapter position.
					itemView.Tag = position - smesh;
					// Titles may contain HTML markup, so they are rendered through HtmlCompat.
					itemView.FindViewById<TextView>(Resource.Id.mainname).TextFormatted = HtmlCompat.FromHtml(sp.title, 0);
                    if (sp.description != ""){
						itemView.FindViewById<TextView>(Resource.Id.desc).Visibility = ViewStates.Visible;
						itemView.FindViewById<TextView>(Resource.Id.desc).Text = sp.description + "...";
					}else{
						itemView.FindViewById<TextView>(Resource.Id.desc).Visibility = ViewStates.Gone;
					}
					itemView.FindViewById<TextView>(Resource.Id.date).Text = sp.date;
					var type_n = itemView.FindViewById<TextView>(Resource.Id.domen);
					var avtor = itemView.FindViewById<TextView>(Resource.Id.avtor);
					// The type label is hidden for author-tag lists or when both type fields are
					// null or empty; the author label then gets the standard start margin.
					if (fromAvtorTag == 1 || (sp.type_name == null || sp.type_name == "") && (sp.name_type == null || sp.name_type=="")){
						type_n.Visibility = ViewStates.Gone;
						MarginLayoutParamsCompat.SetMarginStart(avtor.LayoutParameters as ViewGroup.MarginLayoutParams, (int)context.Resources.GetDimension(Resource.Dimension.standart_margin));
					}else{
						type_n.Visibility = ViewStates.Visible;
						type_n.Text = sp.type_name;
						// With item_type present the label becomes clickable. Its tag packs type,
						// name and the big image resource id, separated by semicolons, which
						// OnClick splits.
						if (sp.item_type != null){
							type_n.SetOnClickListener(this);
							type_n.Tag = sp.type + ";" + sp.type_name + ";" + sp.item_type.img_big;
							type_n.SetCompoundDrawablesWithIntrinsicBounds(context.Resources.GetDrawable(sp.item_type.img, context.Theme), null, null, null);
							ViewCompat.SetBackgroundTintList(type_n, Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(sp.item_type.color)));
						}else{
							type_n.SetOnClickListener(null);
							type_n.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
							ViewCompat.SetBackgroundTintList(type_n, Android.Content.Res.ColorStateList.ValueOf(yellow));
						}
					}
					// The compact list setting hides both the image and the description,
					// overriding the description visibility set above.
					if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[0]){
						img_news.Visibility = ViewStates.Gone;
						itemView.FindViewById<TextView>(Resource.Id.desc).Visibility = ViewStates.Gone;
					}
					// author may hold an Author object, a bool or JSON text. Only non-empty values
					// of neither type are parsed as a JSON object for their name, id and
					// photo_big.
					if (fromAvtorTag != 2 && sp.author != null && sp.author.GetType() != typeof(Author) && (sp.author?.ToString() ?? "") != "" && sp.author.GetType() != typeof(bool)){
						avtor.Visibility = ViewStates.Visible;
						JObject p = JObject.Parse(sp.author?.ToString() ?? "");
						string name = p["name"]?.ToString() ?? "";
						avtor.Text = name;
						avtor.SetOnClickListener(this);
						// The tag layout is id;name;photo URL, matching the three parts that
						// OnClick reads.
						avtor.Tag = p["id"]?.ToString() + ";" + name + ";" + p["photo_big"]?.ToString();
					}else{
						avtor.Visibility = ViewStates.Gone;
					}
					if (sp.viewed){
						itemView.FindViewById<ImageView>(Resource.Id.visibility).SetImageResource(Resource.Drawable.eye_open);
					}else{
						itemView.FindViewById<ImageView>(Resource.Id.visibility).SetImageResource(Resource.Drawable.eye_not_open);
					}
					//если картинка очень большая в ссылке
					if (sp.first_image.Length > 500){
						// Values longer than 500 characters are treated as inline PNG data, and
						// the data-URI prefix is stripped before Base64 decoding.
						byte[] b = Base64.Decode(sp.first_image.Replace("data:image/png;base64,", ""), Base64Flags.Default);
						Bitmap bitmap = BitmapFactory.DecodeByteArray(b, 0, b.Length);
						try{
							int width = bitmap.Width;
							int height = bitmap.Height;
							// Scales to the screen width and the image view's layout height: a
							// 540x300 bitmap with width_screen 1080 and a 600 px height gets
							// factors of 2 and 2.
							float scaleWidth = width_screen / (float)width;
							float scaleHeight = img_news.LayoutParameters.Height / (float)height;
							Matrix matrix = new Matrix();
							matrix.PostScale(scaleWidth, scaleHeight);
							img_news.SetImageBitmap(Bitmap.CreateBitmap(bitmap, 0, 0, width, height, matrix, false));
							// Only the source bitmap is recycled; the scaled copy stays on the
							// view. If any step above throws, the unscaled bitmap is shown
							// instead.
							bitmap.Recycle();
						}catch (Exception){
							img_news.SetImageBitmap(bitmap);
						}
					}else{ //если картинка маленькая в ссылке
						// For these two hosts the URL is switched from https to http before
						// loading; other URLs load unchanged.
						if (sp.first_image.Contains("charts.mql5") || sp.first_image.Contains("api.newsfeed.example")){
							int d = 0;
							if (!is_no_image){
                                is_no_image = true;
								d = Resource.Drawable.no_imageDark;
							}else{
                                is_no_image = false;
								d = Resource.Drawable.no_imageLight;
							}
							// The previous Glide request is cleared only while the image view is
							// visible; the new load then fades in over 200 ms from the loading
							// placeholder.
							if (img_news.Visibility != ViewStates.Gone)
								Glide.With(context).Clear(img_news);
							Glide.With(context).Load(sp.first_image.Replace("https", "http")).Transition(new DrawableTransitionOptions().CrossFade(200)).Placeholder(Resource.Drawable.load).Apply(Bumptech.Glide.Request.RequestOptions.BitmapTransform(multiLeft)).Into(img_news);
						}else{
							int d = 0;
							if (!is_no_image){
                                is_no_image = true;
								d = Resource.Drawable.no_imageDark;
							}else{
                                is_no_image = false;
								d = Resource.Drawable.no_imageLight;
							}
							if (img_news.Visibility != ViewStates.Gone)
								Glide.With(context).Clear(img_news);
							Glide.With(context).Load(sp.first_image).Transition(new DrawableTransitionOptions().CrossFade(200)).Placeholder(Resource.Drawable.load).Apply(Bumptech.Glide.Request.RequestOptions.BitmapTransform(multiLeft)).Into(img_news);
						}
					}

					// Prefetch starts when the row is within 7 of the list end and more than 7
					// items exist: with 20 items and smesh 0, position 13 triggers because 13 + 7
					// >= 20.
					if (position + smesh + 7 >= list.Length && list.Length > 7 && !is_loading){
						is_loading = true;
						GetAnalitika();
					}
				}else if (list.Length >= 290){
					itemView = holder.ItemView;
					itemView.FindViewById(Resource.Id.pg).Visibility = ViewStates.Gone;
					itemView.FindViewById(Resource.Id.news_not_found).Visibility = ViewStates.Visible;
				}
			}catch (NullReferenceException){

			}
		}

		public void OnClick(View v){
			// The block extra counts how deeply the author and tag screens are nested. A new
			// screen opens only below depth 2, and each one receives the current depth plus one.
			if ((context as Android.App.Activity).Intent.GetIntExtra("block", 0) < 2){
				// Tag parts are the id, the name and a third field: a photo URL for the author
				// label, or an image resource number for the type label that is parsed as an int.
				string[] list = v.Tag.ToString().Split(";");
				Intent intent = new Intent(context, typeof(ListOfNewByAvtorOrTag));
				intent.PutExtra("id", list[0]);
				intent.PutExtra("name", list[1]);
				intent.PutExtra("block", (context as Android.App.Activity).Intent.GetIntExtra("block", 0) + 1);
				if (v.Id == Resource.Id.avtor){
					intent.PutExtra("photo", list[2]);
				}else{
					intent.PutExtra("img", int.Parse(list[2]));
				}
				context.StartActivity(intent);
				(context as Android.App.Activity).OverridePendingTransition(Resource.Animation.enter, 0);
			}
		}
	}
}
