/*
 * Shows the list of lessons as a RecyclerView. initView turns on the swipe-to-dismiss header,
 * fills the header and the website button, then fetches the lessons from DownLoadService on a
 * background task and binds them to an AdapterLessons. Tapping a row opens
 * ListOfThemsForSelectedLesson for that lesson's index. The static
 * HomeWindow.block_open_view_activity flag is shared with other screens and stops a second
 * activity from opening until it is cleared again. It is cleared 300 ms after this list loads, or
 * when the screen closes.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Resource.Bitmap;
using Bumptech.Glide.Load.Resource.Drawable;
using Bumptech.Glide.Request;
using Java.Lang;
using bridarex.Lessons;
using bridarex.Models;
using Newtonsoft.Json.Linq;

namespace bridarex.Lessons
{
    [Activity(WindowSoftInputMode = SoftInput.AdjustPan, Theme = "@style/style_view_activity_standart", ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Multiple)]
    public class ListOfLessons : SwipeDismissBaseActivity
    {
        /// <summary>
        /// Binds each Lesson to an inflated my_element row. It passes itself to the view holder as
        /// the IClickListener, so a row tap arrives in onClick with the row's position.
        /// </summary>
        class AdapterLessons : RecyclerView.Adapter, IClickListener
        {
            Context context;
            Lesson[] list;

            public AdapterLessons(Context c, Lesson[] list)
            {
                this.context = c;
                this.list = list;
            }

            public override int ItemCount
            {
                get { return list.Length; }
            }

            /// <summary>
            /// Uses the position as the stable id, so ids follow the order of the array.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                View item_ = holder.ItemView;
                Lesson current = list[position];
                item_.FindViewById<TextView>(Resource.Id.header).Text = current.title;

                int count = current.count;

                // s is the last decimal digit of count, used to pick the Russian plural form.
                string s = count.ToString().Substring(count.ToString().Length - 1, 1);
                // Russian path traced: 21 ends in "1" and is not 11, so it takes the first form.
                // 11, 12, 13 and 14 take the third form. 23 ends in "3", so it takes the second
                // form. 25 falls through to the third form.
                if (Manager_Configuration.user_Settings.language == "ru")
                {
                    if (count != 11 && s == "1")
                        item_.FindViewById<TextView>(Resource.Id.count).Text = count.ToString() + " урок";
                    else
                    {
                        if ((count == 14 || count == 12 || count == 13))
                            item_.FindViewById<TextView>(Resource.Id.count).Text = count.ToString() + " уроков";
                        else if ((s == "2" || s == "4" || s == "3"))
                            item_.FindViewById<TextView>(Resource.Id.count).Text = count.ToString() + " урока";
                        else
                            item_.FindViewById<TextView>(Resource.Id.count).Text = count.ToString() + " уроков";
                    }
                }
                else
                {
                    // Other languages only tell 1 apart from any other count, using the lesson and
                    // lessons string resources.
                    if (current.count == 1)
                        item_.FindViewById<TextView>(Resource.Id.count).Text = (count).ToString() + " " + context.Resources.GetString(Resource.String.lesson);
                    else
                        item_.FindViewById<TextView>(Resource.Id.count).Text = (count).ToString() + " " + context.Resources.GetString(Resource.String.lessons);
                }
                // Glide applies CenterCrop first, then rounds the corners with a radius taken from
                // the api_min_height dimension.
                MultiTransformation multiTransformation = new MultiTransformation(new CenterCrop(), new RoundedCorners((int)context.Resources.GetDimension(Resource.Dimension.api_min_height)));
                // Clearing the recycled ImageView cancels any earlier load, so the image from a
                // previous row does not show while the new icon loads.
                Bumptech.Glide.Glide.With(context).Clear(item_.FindViewById<ImageView>(Resource.Id.my_view_image));

                Bumptech.Glide.Glide.With(context).Load(current.icon).Transition(DrawableTransitionOptions.WithCrossFade(200)).Apply(RequestOptions.BitmapTransform(multiTransformation)).Into(item_.FindViewById<ImageView>(Resource.Id.my_view_image));
            }

            public void onClick(View view, int position)
            {
                // Ignores taps while another open is pending. It sets the flag before starting the
                // activity, so a quick double tap opens only one screen.
                if (!HomeWindow.block_open_view_activity)
                {
                    HomeWindow.block_open_view_activity = true;
                    Intent intent = new Intent(context, typeof(ListOfThemsForSelectedLesson));
                    // Only the row at index 5 adds the is_video extra. The next screen reads it
                    // with false as the default.
                    if (position == 5)
                        intent.PutExtra("is_video", true);

                    // The next screen uses position to load the course with
                    // DownLoadService.GetCourse.
                    intent.PutExtra("position", position);
                    intent.PutExtra("count", list[position].count);
                    intent.PutExtra("header", list[position].title);
                    context.StartActivity(intent);
                    (context as Activity).OverridePendingTransition(Resource.Animation.my_slide_left_in, 0);
                }
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var itemView = LayoutInflater.From(context).Inflate(Resource.Layout.my_element, parent, false);
                return new myViewHolderNews(itemView, this);
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The user's theme must be set before base.OnCreate and SetContentView, so the views
            // inflate with it.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.style_view_activity_standart)
                this.SetTheme(Manager_Configuration.user_Settings.tema);

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.formal_list_of_lessons);

            initView();
        }

        void configurateSkeleton()
        {
            FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// This is async void and is called from OnCreate without waiting. The RecyclerView stays
        /// invisible until the adapter is set after the background load.
        /// </summary>
        async void initView()
        {
            ChangeSwipeControl(true, FindViewById(Resource.Id.header));
            FindViewById<TextView>(Resource.Id.header_animate_text).Text = Resources.GetString(Resource.String.training_title);

            FindViewById(Resource.Id.header_button_right).Visibility = ViewStates.Visible;
            FindViewById(Resource.Id.header_image_one_button).Visibility = ViewStates.Visible;

            FindViewById(Resource.Id.header_reg_av_twice).Visibility = ViewStates.Visible;
            FindViewById<TextView>(Resource.Id.text_brirara_domen).Text = Manager_Configuration.brirara_domen;
            // Opens the configured domain in FullScreenWebview. NoHistory keeps that activity off
            // the back stack.
            FindViewById(Resource.Id.header_image_one_button).Click += (s, t) =>
            {
                Intent intent_ = new Intent(this, typeof(FullScreenWebview));
                intent_.PutExtra("url", "https://www." + Manager_Configuration.brirara_domen);
                intent_.AddFlags(ActivityFlags.NoHistory | ActivityFlags.MultipleTask | ActivityFlags.NewDocument);
                StartActivity(intent_);
                OverridePendingTransition(Resource.Animation.my_slide_left_in, 0);
            };

            RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.rec);
            DividerItemDecoration itemDecoration = new DividerItemDecoration(this, DividerItemDecoration.Vertical);
            itemDecoration.Drawable = ContextCompat.GetDrawable(this, Resource.Drawable.divider_item_decoration);
            recyclerView.AddItemDecoration(itemDecoration);
            recyclerView.Visibility = ViewStates.Invisible;

            Lesson[] lessons = new Lesson[0];
            // The skeleton placeholder appears only when DownLoadService has no lessons cached
            // yet. Cached data should show at once without it.
            if(DownLoadService.lessons == null) configurateSkeleton();

            // Runs GetLessons off the UI thread. The await resumes on the UI thread, where the
            // adapter and views are touched.
            await System.Threading.Tasks.Task.Run(() => {
                 lessons = DownLoadService.GetLessons(this);
            });

            recyclerView.SetAdapter(new AdapterLessons(this, lessons));
            FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;

            // Re-enables opening screens 300 ms after the list is shown, releasing the flag that
            // the tap on the previous screen set.
            FindViewById(Resource.Id.skeleton).PostDelayed(new Action(() =>{
                HomeWindow.block_open_view_activity = false;
            }), 300);

            // Removes earlier scroll listeners before adding the one that drives
            // header_animate_text, so only one is attached.
            recyclerView.ClearOnScrollListeners();
            recyclerView.AddOnScrollListener(new scrollListener(FindViewById(Resource.Id.header_animate_text)));
            recyclerView.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Clears the open-block flag and turns off swipe control before finishing, so the previous
        /// screen can open activities again.
        /// </summary>
        public override void CloseActivity()
        {
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }

        /// <summary>
        /// Back goes through CloseActivity, so it takes the same cleanup path as a swipe dismiss.
        /// </summary>
        public override void OnBackPressed()
        {
            CloseActivity();
        }
    }
}
