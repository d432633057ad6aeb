/*
 * Binds an array of Book records to book cards in a RecyclerView, and opens a detail screen when a
 * card is tapped. OnCreateViewHolder inflates each card and passes the adapter to myViewHolderNews
 * as its click listener. OnBindViewHolder fills the card's texts, star row, price button and shop
 * label from the Book at that position. onClick checks and sets the static
 * HomeWindow.block_open_view_activity flag, then starts SelectedBookDetail with the whole array as
 * JSON. Further taps do nothing until other code clears that flag.
 */
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Android.App;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using bridarex;
using Android.Media;
using Android.Graphics;
using System;
using RestSharp;
using Android.Runtime;
using Android.Icu.Text;
using AndroidX.CardView.Widget;
using Android.Media.Session;
using Newtonsoft.Json.Linq;
using Java.Util;
using AndroidX.Core.Content;
using Android.Net;
using Android.Icu.Util;
using AndroidX.Core.View;
using Android.Content.Res;
using Android.Util;

namespace bridarex
{
    /// <summary>
    /// Acts as both the RecyclerView adapter and the IClickListener that its view holders report
    /// taps to.
    /// </summary>
    class AdapterBooks : RecyclerView.Adapter, IClickListener
    {
        /// <summary>
        /// Used to inflate rows, resolve theme colours and start activities, so it must be an
        /// Activity for onClick to work.
        /// </summary>
        Context context;
        /// <summary>
        /// Fixed for the adapter's lifetime; its indexes are the adapter positions and also the
        /// position sent to the detail screen.
        /// </summary>
        Book[] Books;

        public AdapterBooks(Context c, Book[] books)
        {
            context = c;
            Books = books;
        }

        /// <summary>
        /// Reads Books.Length on every call, so a null array throws here.
        /// </summary>
        public override int ItemCount
        {
            get { return Books.Length; }
        }

        /// <summary>
        /// Ids are just positions, so an id is not tied to a particular book.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Compares exact runtime types, so a holder of a subclass of myViewHolderNews is left
            // unbound.
            if (holder.GetType() == typeof(myViewHolderNews))
            {
                View view = holder.ItemView;
                Book item = Books[position];

                // SetImageResource takes a drawable resource id, so id_bookk_image must hold one.
                view.FindViewById<ImageView>(Resource.Id.book_img_pic)!.SetImageResource(item.id_bookk_image!);
                view.FindViewById<TextView>(Resource.Id.book_img_text)!.Text = item.avtor;
                view.FindViewById<TextView>(Resource.Id.book_text)!.Text = item.book_name;
                view.FindViewById<TextView>(Resource.Id.book_head)!.Text = item.short_text_book;

                // Sets only stars 3 to 5, one branch per rate band; for example, rate 45 falls in
                // the under-48 band and shows stars 3 and 4 full with star 5 half. Every branch
                // writes all three stars, because recycled rows still carry the previous book's
                // images.
                if (item.rate < 35)
                {
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_3)!.SetImageResource(Resource.Drawable.ic_star_active);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_4)!.SetImageResource(Resource.Drawable.ic_star_nonactive);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_5)!.SetImageResource(Resource.Drawable.ic_star_nonactive);
                }
                else if (item.rate < 40)
                {
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_3)!.SetImageResource(Resource.Drawable.ic_star_active);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_4)!.SetImageResource(Resource.Drawable.ic_star_half);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_5)!.SetImageResource(Resource.Drawable.ic_star_nonactive);
                }
                else if (item.rate < 43)
                {
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_3)!.SetImageResource(Resource.Drawable.ic_star_active);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_4)!.SetImageResource(Resource.Drawable.ic_star_active);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_5)!.SetImageResource(Resource.Drawable.ic_star_nonactive);
                }
                else if (item.rate < 48)
                {
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_3)!.SetImageResource(Resource.Drawable.ic_star_active);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_4)!.SetImageResource(Resource.Drawable.ic_star_active);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_5)!.SetImageResource(Resource.Drawable.ic_star_half);
                }
                else
                {
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_3)!.SetImageResource(Resource.Drawable.ic_star_active);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_4)!.SetImageResource(Resource.Drawable.ic_star_active);
                    view.FindViewById<AppCompatImageView>(Resource.Id.book_star_5)!.SetImageResource(Resource.Drawable.ic_star_active);
                }

                // An empty cost marks a free book. Both branches set colour, text, tint, elevation
                // and click listener, so nothing from a recycled row survives a rebind.
                if (item.cost == "")
                {
                    // Resolves the theme attribute to a colour value and builds the text colour
                    // from typedValue.Data.
                    TypedValue typedValue = new TypedValue();
                    context.Theme!.ResolveAttribute(Resource.Attribute.colorOnPrimary, typedValue, true);
                    view.FindViewById<TextView>(Resource.Id.book_buy)!.SetTextColor(new Android.Graphics.Color(typedValue.Data));
                    view.FindViewById<TextView>(Resource.Id.book_buy)!.SetText(Resource.String.in_free);

                    // A fresh TypedValue is used before the second lookup so the earlier result
                    // does not carry over.
                    typedValue = new TypedValue();
                    context.Theme.ResolveAttribute(Resource.Attribute.colorSecondary, typedValue, true);
                    ViewCompat.SetBackgroundTintList(view.FindViewById<TextView>(Resource.Id.book_buy)!, ColorStateList.ValueOf(new Android.Graphics.Color(typedValue.Data)));
                    // Rows are recycled, so each bind replaces the click listener of the same
                    // button.
                    view.FindViewById<TextView>(Resource.Id.book_buy)!.SetOnClickListener(new BuyClickListener(delegate
                    {
                        return;
                    }));
                    // A free button is drawn flat, while a paid one gets s15dp of elevation in the
                    // other branch.
                    view.FindViewById<TextView>(Resource.Id.book_buy)!.Elevation = 0;
                }
                else
                {
                    TypedValue typedValue = new TypedValue();
                    // Argb(222, 255, 255, 255) is white with an alpha of 222 out of 255.
                    view.FindViewById<TextView>(Resource.Id.book_buy)!.SetTextColor(Android.Graphics.Color.Argb(222, 255, 255, 255));

                    view.FindViewById<TextView>(Resource.Id.book_buy)!.Text = item.cost;
                    typedValue = new TypedValue();
                    // Elevation takes pixels, and GetDimension returns s15dp already converted for
                    // the screen density.
                    view.FindViewById<TextView>(Resource.Id.book_buy)!.Elevation = context.Resources!.GetDimension(Resource.Dimension.s15dp);
                    context.Theme!.ResolveAttribute(Resource.Attribute.colorBasic, typedValue, true);
                    ViewCompat.SetBackgroundTintList(view.FindViewById<TextView>(Resource.Id.book_buy)!, ColorStateList.ValueOf(new Android.Graphics.Color(typedValue.Data)));
                    view.FindViewById<TextView>(Resource.Id.book_buy)!.SetOnClickListener(new BuyClickListener(delegate
                    {
                        // Opens item.link through an ACTION_VIEW intent, so whichever app handles
                        // that URI receives the tap.
                        context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(item.link)));
                    }));
                }

                // An empty shop shows the official label; otherwise the format string, a space and
                // the shop name are joined.
                if (item.shop == "")
                {
                    view.FindViewById<TextView>(Resource.Id.book_name)!.SetText(Resource.String.official);
                }
                else
                {
                    view.FindViewById<TextView>(Resource.Id.book_name)!.Text = context.Resources!.GetString(Resource.String.format) + " " + item.shop;
                }

            }

        }

        /// <summary>
        /// Position is the one the view holder reports, and it indexes the same Books array that is
        /// sent along.
        /// </summary>
        public void onClick(View view, int position)
        {
            // The static flag allows only one detail activity at a time.
            // ForexWatchList.CloseActivity is one shown place that clears it again.
            if (!HomeWindow.block_open_view_activity)
            {
                HomeWindow.block_open_view_activity = true;

                Intent intentch = new Intent(context, typeof(SelectedBookDetail));
                intentch.PutExtra("position", position);
                // Serializes the whole array, not just the tapped book, so the detail screen gets
                // the full list together with "position".
                JArray? bookls = JArray.FromObject(Books!);
                intentch.PutExtra("books", bookls?.ToString() ?? "");
                ((context as Activity)!).StartActivityForResult(intentch, 8); //RESULT
                (context as Activity).OverridePendingTransition(Resource.Animation.card_view_activity_open, 0);
            }
        }

        /// <summary>
        /// Every row uses item_book_new and the same holder type, so the type check in
        /// OnBindViewHolder always passes for rows made here.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(context).Inflate(Resource.Layout.item_book_new, parent, false);
            return new myViewHolderNews(itemView, this);
        }

        /// <summary>
        /// Wraps a .NET Action as an Android click listener. Deriving from Java.Lang.Object is what
        /// lets a managed class implement a Java interface in .NET for Android.
        /// </summary>
        private class BuyClickListener : Java.Lang.Object, View.IOnClickListener
        {
            /// <summary>
            /// Runs on every click; the adapter closes over the bound item, so the listener keeps
            /// the link of the book bound last.
            /// </summary>
            readonly Action action;

            public BuyClickListener(Action action)
            {
                this.action = action;
            }

            /// <summary>
            /// Ignores the clicked view and just runs the stored action.
            /// </summary>
            public void OnClick(View? v)
            {
                action();
            }
        }
    }
}
