/*
 * Shows a pager of recommended books passed in as JSON, one BookFragment per Book.
 * SelectedBookDetail reads the "books" array and a start "position" from its Intent, builds
 * AdapterViewBook over the resulting Book[] and jumps to that page. On each page change it finds
 * the live BaseViewFragment with the matching m_position and calls shadowDraw. AdapterViewBook
 * creates a new BookFragment per requested position, handing over the Book and its index.
 * BookFragment then fills the detail layout: text, cover, star icons chosen from rate, a cost
 * button and a shop line.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Newtonsoft.Json.Linq;
using System;

namespace bridarex
{
    /// <summary>
    /// Handles orientation, screen size and keyboard changes itself, so the parsed books and pager
    /// survive rotation without recreation.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard, WindowSoftInputMode = SoftInput.AdjustPan, LaunchMode = Android.Content.PM.LaunchMode.SingleTask)]
    public class SelectedBookDetail : SwipeDismissBaseActivity
    {
        /// <summary>
        /// Kept as a field so the PageSelected handler can reach GetLink.
        /// </summary>
        AdapterViewBook adadpter;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The theme must be set before base.OnCreate and the layout inflation.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.style_view_activity_standart)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_view_recommended_book);
            initView();
            ChangeSwipeControl(true, FindViewById(Resource.Id.appbarLayout));
        }

        /// <summary>
        /// Returns an empty Result.Ok intent, clears the shared HomeWindow flag and turns swipe
        /// control off before finishing.
        /// </summary>
        public override void CloseActivity()
        {
            var i = new Intent();
            SetResult(Result.Ok, i);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false);
            Finish();
        }

        /// <summary>
        /// Routes back presses through the same exit as every other CloseActivity call.
        /// </summary>
        public override void OnBackPressed()
        {
            CloseActivity();
        }

        private void initView()
        {
            FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.selected_book);
            ViewPager pager = FindViewById<ViewPager>(Resource.Id.viewPagerBook);
            // Callers must supply a JSON array of Book objects under "books". JArray.Parse throws
            // on a missing or malformed extra.
            var json_Book = Intent.GetStringExtra("books");
            var books = JArray.Parse(json_Book).ToObject<Book[]>();
            adadpter = new AdapterViewBook(SupportFragmentManager, books);
            pager.Adapter = adadpter;
            // Defaults to 0 and must index into books. Passing false jumps straight to the page
            // without the scroll animation.
            int position = Intent.GetIntExtra("position", 0);
            pager.SetCurrentItem(position, false);
            // FragmentStatePagerAdapter keeps neighbouring pages alive, so several fragments exist
            // at once. The loop picks the one whose m_position equals the selected index. Every
            // fragment in the manager must be a BaseViewFragment, since the result of the as-cast
            // is dereferenced.
            pager.PageSelected += (object sender, ViewPager.PageSelectedEventArgs e) =>
            {
                var fragments = SupportFragmentManager.Fragments;
                for (int i = 0; i < fragments.Count; i++)
                {
                    BaseViewFragment current = fragments[i] as BaseViewFragment;
                    if (e.Position == current.m_position)
                    {
                        current.shadowDraw();
                        break;
                    }
                }
                var link = adadpter.GetLink(e.Position);
            };
            var link_cur = adadpter.GetLink(position);
        }
    }

    /// <summary>
    /// Count is the array length. The base class calls GetItem only for positions with no live or
    /// saved fragment.
    /// </summary>
    class AdapterViewBook : FragmentStatePagerAdapter
    {
        Book[] books;
        public AdapterViewBook(AndroidX.Fragment.App.FragmentManager fm, Book[] _books) : base(fm)
        {
            books = _books;
        }
        public override int Count
        {
            get
            {
                return books.Length;
            }
        }
        /// <summary>
        /// Indexes the array directly, so position must lie in 0..Length-1.
        /// </summary>
        public string GetLink(int position)
        {
            return books[position].link;
        }
        /// <summary>
        /// Returns a new fragment each time. The Book and index are set through fields rather than
        /// an arguments bundle.
        /// </summary>
        public override AndroidX.Fragment.App.Fragment GetItem(int position)
        {
            return new BookFragment { 
                item = books[position],
                m_position = position,
            };
        }
    }
    class BookFragment : BaseViewFragment
    {
        public Book item;
        /// <summary>
        /// attachToRoot is false because the pager attaches the page view itself.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_detail, container, false);
        }
        /// <summary>
        /// Fills every view from item inside one try. A null item or a missing view stops filling
        /// at that point and leaves the remaining views as inflated.
        /// </summary>
        public override void OnViewCreated(View convertView, Bundle savedInstanceState)
        {
            base.OnViewCreated(convertView, savedInstanceState);
            try
            {
                convertView.FindViewById<TextView>(Resource.Id.textBook).Text = item.text_book;
                convertView.FindViewById<ImageView>(Resource.Id.imageField).SetImageResource(item.id_bookk_image);
                convertView.FindViewById<TextView>(Resource.Id.name_book).Text = item.book_name;
                convertView.FindViewById<TextView>(Resource.Id.textvARTOR).Text = item.avtor;
                // The thresholds give, in order: below 35 one full and two half icons; 35 to under
                // 40 full, half_full, half; 40 to under 43 full, full, half; 43 to under 48 full,
                // full, half_full; 48 and up three full. For example, rate 41 fails the first two
                // tests and shows full, full, half.
                if (item.rate < 35)
                {
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star1).SetImageResource(Resource.Drawable.ic_star);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star2).SetImageResource(Resource.Drawable.ic_star_half);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star3).SetImageResource(Resource.Drawable.ic_star_half);
                }
                else if (item.rate < 40)
                {
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star1).SetImageResource(Resource.Drawable.ic_star);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star2).SetImageResource(Resource.Drawable.ic_star_half_full);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star3).SetImageResource(Resource.Drawable.ic_star_half);
                }
                else if (item.rate < 43)
                {
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star1).SetImageResource(Resource.Drawable.ic_star);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star2).SetImageResource(Resource.Drawable.ic_star);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star3).SetImageResource(Resource.Drawable.ic_star_half);
                }
                else if (item.rate < 48)
                {
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star1).SetImageResource(Resource.Drawable.ic_star);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star2).SetImageResource(Resource.Drawable.ic_star);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star3).SetImageResource(Resource.Drawable.ic_star_half_full);
                }
                else
                {
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star1).SetImageResource(Resource.Drawable.ic_star);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star2).SetImageResource(Resource.Drawable.ic_star);
                    convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.star3).SetImageResource(Resource.Drawable.ic_star);
                }

                // An empty cost switches the button to a download label with colorOnPrimary text,
                // a colorPrimaryVariant1 tint, zero elevation and no click handler. The same
                // TypedValue is reused for both theme lookups.
                if (item.cost == "")
                {
                    TypedValue typed_value_3 = new TypedValue();
                    Activity.Theme.ResolveAttribute(Resource.Attribute.colorOnPrimary, typed_value_3, true);
                    convertView.FindViewById<TextView>(Resource.Id.btnCost).SetTextColor(new Android.Graphics.Color(typed_value_3.Data));
                    convertView.FindViewById<TextView>(Resource.Id.btnCost).SetText(Resource.String.dwnload);


                    Activity.Theme.ResolveAttribute(Resource.Attribute.colorPrimaryVariant1, typed_value_3, true);
                    ViewCompat.SetBackgroundTintList(convertView.FindViewById<TextView>(Resource.Id.btnCost), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(typed_value_3.Data)));
                    convertView.FindViewById<TextView>(Resource.Id.btnCost).Elevation = 0;
                }
                else
                {
                    // A non-empty cost is shown as the button text with a colorPrimaryLite2 tint
                    // and small elevation. Tapping it opens item.link through an ACTION_VIEW
                    // intent.
                    TypedValue typed_value_3 = new TypedValue();
                    convertView.FindViewById<TextView>(Resource.Id.btnCost).SetTextColor(Color.Argb(222, 255, 255, 255));
                    convertView.FindViewById<TextView>(Resource.Id.btnCost).Text = item.cost;
                    Activity.Theme.ResolveAttribute(Resource.Attribute.colorPrimaryLite2, typed_value_3, true);
                    AndroidX.Core.View.ViewCompat.SetBackgroundTintList(convertView.FindViewById<TextView>(Resource.Id.btnCost), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(typed_value_3.Data)));
                    convertView.FindViewById<TextView>(Resource.Id.btnCost).Click += (s, e) =>
                    {
                        Activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(item.link)));
                    };
                    convertView.FindViewById<TextView>(Resource.Id.btnCost).Elevation = Resources.GetDimension(Resource.Dimension.elevation_small);
                }
                // An empty shop shows a fixed string resource. Otherwise the line reads the
                // localized "shop" label, a space, then the shop name.
                if (item.shop == "")
                {
                    convertView.FindViewById<TextView>(Resource.Id.textAnons).SetText(Resource.String.Vkontakte_real);
                }
                else
                {
                    convertView.FindViewById<TextView>(Resource.Id.textAnons).Text = Activity.Resources.GetString(Resource.String.shop) + " " + item.shop;
                }
                // Called last, after every field view has been filled, and still inside the try.
                initView();
            }
            catch (System.NullReferenceException)
            {

            }
        }
    }
}
