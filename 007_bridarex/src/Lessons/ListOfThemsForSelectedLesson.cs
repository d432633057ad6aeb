/*
 * Lists the topics of one lesson, chosen by the position extra, along with progress and test
 * status for each. LoadJSONFromAsset fetches the course JArray on a background task. It turns each
 * topic into a "name;done/total;test" string and binds these strings to an AdapterLessons. The
 * lessons field is kept so a row tap can pass that topic's sections and test JSON to
 * SelectedLessonDetail. That screen is started for a result, and OnActivityResult rebuilds the
 * strings from SharedPreferences, so the progress is refreshed on return.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using bridarex.Models;
using Newtonsoft.Json.Linq;

namespace bridarex.Lessons
{
    [Activity(WindowSoftInputMode = SoftInput.AdjustPan, Theme = "@style/style_view_activity_standart", ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Multiple)]
    public class ListOfThemsForSelectedLesson : SwipeDismissBaseActivity
    {
        /// <summary>
        /// Binds strings of the form "name;done/total;test" to lesson_item rows. is_video comes
        /// from the intent and is passed on to the detail screen.
        /// </summary>
        class AdapterLessons : RecyclerView.Adapter, IClickListener
        {
            Context context;
            string[] list;
            bool is_video;

            public AdapterLessons(Context c, string[] list, bool is_video)
            {
                this.context = c;
                this.list = list;
                this.is_video = is_video;
            }

            /// <summary>
            /// Swaps in a new string array and redraws every row. OnActivityResult uses this after
            /// progress changes.
            /// </summary>
            public void NotifyDataSetChanged(string[] list)
            {
                this.list = list;
                base.NotifyDataSetChanged();
            }

            public override int ItemCount
            {
                get { return list.Length; }
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                View item_ = holder.ItemView;
                // The three parts traced: "Intro;3/5;" gives the name "Intro", count "5",
                // count_complete "3" and an empty test part.
                string[] current = list[position].Split(";");

                item_.FindViewById<TextView>(Resource.Id.name).Text = current[0];
                item_.FindViewById<TextView>(Resource.Id.count).Text = current[1].Split("/")[1];
                item_.FindViewById<TextView>(Resource.Id.count_complete).Text = current[1].Split("/")[0];

                // When at least one section is done, the completed number takes
                // ysTextColorGoogleMaterial2 and the total is half transparent. Otherwise both are
                // half transparent.
                if (current[1].Split("/")[0] != "0")
                {
                    TypedValue typedValue = new TypedValue();
                    context.Theme.ResolveAttribute(Resource.Attribute.ysTextColorGoogleMaterial2, typedValue, true);
                    item_.FindViewById<TextView>(Resource.Id.count_complete).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                    context.Theme.ResolveAttribute(Resource.Attribute.ColorPrimaryHalfTransparent, typedValue, true);
                    item_.FindViewById<TextView>(Resource.Id.count).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                }
                else
                {
                    TypedValue typedValue = new TypedValue();
                    context.Theme.ResolveAttribute(Resource.Attribute.ColorPrimaryHalfTransparent, typedValue, true);
                    item_.FindViewById<TextView>(Resource.Id.count_complete).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                    item_.FindViewById<TextView>(Resource.Id.count).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                }
                // A non-empty test text containing the completed string colours the test label and
                // the completed number with the primary text colour. Other non-empty text colours
                // them grey. Empty text shows the no_test string.
                if (current[2] != "")
                {
                    if (current[2].Contains(context.Resources.GetString(Resource.String.completed)))
                    {
                        TypedValue typedValue = new TypedValue();
                        context.Theme.ResolveAttribute(Resource.Attribute.ysTextPrimaryColor, typedValue, true);
                        item_.FindViewById<TextView>(Resource.Id.test).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                        item_.FindViewById<TextView>(Resource.Id.count_complete).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                    }
                    else
                    {
                        TypedValue typedValue = new TypedValue();
                        context.Theme.ResolveAttribute(Resource.Attribute.ysTextColorGrey, typedValue, true);
                        item_.FindViewById<TextView>(Resource.Id.test).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                        item_.FindViewById<TextView>(Resource.Id.count_complete).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                    }
                    item_.FindViewById<TextView>(Resource.Id.test).Text = current[2];
                }
                else
                    item_.FindViewById<TextView>(Resource.Id.test).Text = context.Resources.GetString(Resource.String.no_test);
            }

            public void onClick(View view, int position)
            {
                // Uses the same shared open-block flag as the lesson list, so a double tap opens
                // only one detail screen.
                if (!HomeWindow.block_open_view_activity)
                {
                    HomeWindow.block_open_view_activity = true;

                    Intent intent = null;
                    // The topic's JSON comes from the activity's lessons field at the same index
                    // as the row. This relies on names and lessons having the same order.
                    JToken current = (context as ListOfThemsForSelectedLesson).lessons[position];
                    intent = new Intent(context, typeof(SelectedLessonDetail));
                    intent.PutExtra("header", list[position].Split(";")[0]);
                    intent.PutExtra("is_video", is_video);
                    // Missing sections or test keys are sent as empty strings rather than null.
                    intent.PutExtra("lesson", current["sections"]?.ToString() ?? "");
                    intent.PutExtra("test", current["test"]?.ToString() ?? "");
                    (context as Activity).StartActivityForResult(intent, 11);
                    (context as Activity).OverridePendingTransition(Resource.Animation.my_slide_left_in, 0);
                }
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var itemView = LayoutInflater.From(context).Inflate(Resource.Layout.lesson_item, parent, false);
                return new myViewHolderNews(itemView, this);
            }
        }

        /// <summary>
        /// The course topics loaded by LoadJSONFromAsset. It is null until that background load
        /// finishes.
        /// </summary>
        JArray lessons;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.style_view_activity_standart)
                this.SetTheme(Manager_Configuration.user_Settings.tema);

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.formal_list_of_lessons_them);

            // Here the skeleton always shows, unlike the lesson list, and LoadJSONFromAsset hides
            // it once the adapter is set.
            configurateSkeleton();
            initView();
        }

        void configurateSkeleton()
        {
            FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Visible;
        }

        void initView()
        {
            ChangeSwipeControl(true, FindViewById(Resource.Id.header));
            FindViewById<TextView>(Resource.Id.header_animate_text).Text = Intent.GetStringExtra("header");

            FindViewById(Resource.Id.header_button_right).Visibility = ViewStates.Visible;
            FindViewById(Resource.Id.header_image_one_button).Visibility = ViewStates.Visible;

            FindViewById(Resource.Id.header_reg_av_twice).Visibility = ViewStates.Visible;
            FindViewById<TextView>(Resource.Id.text_brirara_domen).Text = Manager_Configuration.brirara_domen;
            FindViewById(Resource.Id.header_image_one_button).Click += (s, t) =>
            {
                Intent intent_ = new Intent(this, typeof(FullScreenWebview));
                intent_.PutExtra("url", "https://www." + Manager_Configuration.brirara_domen);
                intent_.AddFlags(ActivityFlags.NoHistory | ActivityFlags.MultipleTask | ActivityFlags.NewDocument);
                StartActivity(intent_);
                OverridePendingTransition(Resource.Animation.my_slide_left_in, 0);
            };

            RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.rec);
            recyclerView.Visibility = ViewStates.Invisible;
            DividerItemDecoration itemDecoration = new DividerItemDecoration(this, DividerItemDecoration.Vertical);
            itemDecoration.Drawable = ContextCompat.GetDrawable(this, Resource.Drawable.divider_item_decoration);
            recyclerView.AddItemDecoration(itemDecoration);

            // Re-enables opening screens 300 ms after setup. This does not wait for the load,
            // which is not awaited here.
            FindViewById(Resource.Id.skeleton).PostDelayed(new Action(() =>
            {
                HomeWindow.block_open_view_activity = false;
            }), 300);

            LoadJSONFromAsset();

            recyclerView.ClearOnScrollListeners();
            recyclerView.AddOnScrollListener(new scrollListener(FindViewById(Resource.Id.header_animate_text)));
        }

        /// <summary>
        /// Rebuilds every row string after returning from a detail screen and pushes it to the
        /// adapter. A null intent skips the refresh. A NullReferenceException, for example when
        /// lessons or the adapter is not set yet, is caught and the refresh is skipped.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                if (data == null)
                    return;

                string[] name_temp = new string[lessons.Count];
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                for (byte i = 0; i < name_temp.Length; i++)
                {
                    string _temp = lessons[i]["name"]?.ToString() ?? "";
                    // The done part is the stored int for the topic name plus one, so the default
                    // of -1 gives 0 and a stored 2 gives 3. The total is the number of entries in
                    // the sections array. The test part is the string stored under the name plus
                    // "TEST".
                    name_temp[i] = _temp + ";" + (prefs.GetInt(_temp, -1) + 1).ToString() + "/" + (JArray.Parse(lessons[i]["sections"]?.ToString() ?? "").Count).ToString() + ";"
                    + prefs.GetString(_temp + "TEST" , "");
                }
                ((AdapterLessons)FindViewById<RecyclerView>(Resource.Id.rec).GetAdapter()).NotifyDataSetChanged(name_temp);
                base.OnActivityResult(requestCode, resultCode, data);
            }
            catch (NullReferenceException ex) { }
        }

        /// <summary>
        /// The course load and the string building run on a background task. After the await, the
        /// adapter is set and the skeleton hidden on the UI thread.
        /// </summary>
        public async void LoadJSONFromAsset()
        {
            string[] names;
            try
            {
                names = null;
                await Task.Run(new Action(() =>
                {
                    // Reads the lesson index sent by the lesson list. It falls back to 0 when the
                    // extra is missing.
                    int position = Intent.GetIntExtra("position", 0);
                    // Assigns the shared field that onClick and OnActivityResult later index into.
                    lessons = DownLoadService.GetCourse(this ,position);

                    names = new string[lessons.Count];
                    ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                    for (byte i = 0; i < names.Length; i++)
                    {
                        string _temp = lessons[i]["name"]?.ToString() ?? "";
                        names[i] = _temp + ";" + (prefs.GetInt(_temp, -1) + 1).ToString() + "/" + (JArray.Parse(lessons[i]["sections"]?.ToString() ?? "").Count).ToString() + ";"
                    + prefs.GetString(_temp + "TEST", "");
                    }
                }));

                RecyclerView recyclerView = FindViewById<RecyclerView>(Resource.Id.rec);
                // is_video defaults to false, so only intents that set it mark the rows as video.
                recyclerView.SetAdapter(new AdapterLessons(this, names , Intent.GetBooleanExtra("is_video", false)));
                FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;
                recyclerView.Visibility = ViewStates.Visible;
            }
            catch (NullReferenceException ex) { }
        }

        /// <summary>
        /// Releases the open-block flag and swipe control before finishing, so the screen
        /// underneath can open activities.
        /// </summary>
        public override void CloseActivity()
        {
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }

        public override void OnBackPressed()
        {
            CloseActivity();
        }
    }
}
