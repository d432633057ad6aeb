/*
 * Builds a screen that lists five subscription categories (analytics, patterns, calendar, signals,
 * news) and sorts each into one of two containers depending on what is stored in the default
 * shared preferences. initView removes earlier entries and rebuilds both lists, so it runs on
 * create and again whenever a child editor returns with data. Tapping an entry opens an editor
 * activity for a result, and the static HomeWindow.block_open_view_activity flag keeps a second
 * editor from opening while one is starting. loadFilters fills default filter lists into
 * preferences on a background task. A separate scrollListener class animates a view's elevation as
 * a RecyclerView scrolls.
 */
using System;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using bridarex;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace bridarex
{
    /// <summary>
    /// Gives the target view a shadow once the list has scrolled past 30 pixels and removes it when
    /// scrolling back above that. It also acts as its own animator update listener, copying each
    /// animated value into the target's Elevation.
    /// </summary>
    internal class scrollListener : RecyclerView.OnScrollListener, ValueAnimator.IAnimatorUpdateListener
    {
        /// <summary>
        /// Records which direction was last animated, so repeated scroll events during a 200 ms
        /// animation do not start more animators; elevation can still read 0 on the first frames of
        /// the rise.
        /// </summary>
        private bool isshadow = false;
        private View target;

        public scrollListener(View target)
        {
            this.target = target;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);
            // The current elevation picks the branch. Example: offset 45 with elevation 0 animates
            // 0 up to the cardview default elevation; a later offset of 20 with nonzero elevation
            // animates back to 0. An offset of exactly 30 satisfies neither test, so nothing
            // changes.
            if (target.Elevation == 0)
            {
                if (recyclerView.ComputeVerticalScrollOffset() > 30)
                {
                    if (!(isshadow))
                    {
                        isshadow = true;
                        ValueAnimator valueAnimator = ValueAnimator.OfFloat(0, target.Context.Resources.GetDimension(Resource.Dimension.cardview_default_elevation));
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                        isshadow = true;
                    }
                }
            }
            else
            {
                if (recyclerView.ComputeVerticalScrollOffset() < 30)
                {
                    if (isshadow)
                    {
                        isshadow = false;
                        // Starts from the current elevation instead of the full dimension, so a
                        // shadow that is still rising shrinks smoothly from where it is.
                        ValueAnimator valueAnimator = ValueAnimator.OfFloat(target.Elevation, 0);
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                    }
                }
            }
        }

        public void OnAnimationUpdate(ValueAnimator animation)
        {
            // AnimatedValue is boxed as a float because both animators are created with OfFloat.
            target.Elevation = (float)animation.AnimatedValue;
        }

    }

    [Activity(LaunchMode = LaunchMode.SingleTask, WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.Keyboard, Theme = "@style/style_view_activity_standart")]
    class ListOfSubscribe : SwipeDismissBaseActivity
    {
        /// <summary>
        /// Counts taps on the aaccount view; only the third tap triggers the clipboard copy, and
        /// later taps do nothing because the counter is never reset.
        /// </summary>
        int test = 0;

        /// <summary>
        /// Returns an empty OK result, clears the shared open-block flag so other screens can open
        /// views again, and turns off swipe handling before finishing. Back presses take the same
        /// path.
        /// </summary>
        public override void CloseActivity()
        {
            Intent intentresult = new Intent();
            SetResult(Result.Ok, intentresult);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }
        public override void OnBackPressed()
        {
            CloseActivity();
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The user's theme is applied before base.OnCreate and SetContentView, because Android
            // uses the theme when it inflates the layout.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.MyTheme_Light) { SetTheme(Manager_Configuration.user_Settings.tema); }
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.listsubscribe);
            ChangeSwipeControl(true, FindViewById(Resource.Id.rootView));
            initView();
        }

        private void loadFilters()
        {
            // Runs on a thread-pool task, so preference writes finish with Apply some time after
            // initView has continued. Nothing waits for this task.
            Task handle = Task.Run(() =>
            {
                ISharedPreferences prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);

                ISharedPreferencesEditor ed = prefs.Edit();
                // Each group of defaults is written only when its marker key is empty, so values
                // already stored are never overwritten. The authors key also guards the tags and
                // types lists written next to it.
                if (prefs.GetString("AnalitikaFilterAvtors", "") == "")
                {
                    // The tag list is parsed from two resource strings joined together, so their
                    // combined text must form one valid JSON array.
                    var typeslang = JArray.Parse(Resources.GetString(Resource.String.AnalitikaTypesLang));
                    var Tagslang = JArray.Parse(Resources.GetString(Resource.String.AnalitikaTagsLang) + Resources.GetString(Resource.String.AnalitikaTagsLangCommon));
                    var Avtorslang = JArray.Parse(Resources.GetString(Resource.String.AnalitikaAuthorsLang));

                    // Each JSON element must be an object; a missing id or name becomes an empty
                    // string instead of failing.
                    Commontitle[] items = new Commontitle[Avtorslang.Count];
                    for (int i = 0; i < Avtorslang.Count; i++)
                    {

                        var b = (JObject)Avtorslang[i];
                        items[i] = new Commontitle()
                        {
                            id_lang = b["id"]?.ToString() ?? "",
                            name = b["name"]?.ToString() ?? ""
                        };
                    }
                    ed.PutString("AnalitikaFilterAvtors", JArray.FromObject(items)?.ToString() ?? "");

                    items = new Commontitle[typeslang.Count];
                    for (int i = 0; i < typeslang.Count; i++)
                    {

                        var b = (JObject)typeslang[i];
                        items[i] = new Commontitle()
                        {
                            id_lang = b["id"]?.ToString() ?? "",
                            name = b["name"]?.ToString() ?? ""
                        };
                    }

                    ed.PutString("AnalitikaFilterTags", JArray.FromObject(items)?.ToString() ?? "");

                    items = new Commontitle[Tagslang.Count];
                    for (int i = 0; i < Tagslang.Count; i++)
                    {

                        var b = (JObject)Tagslang[i];
                        items[i] = new Commontitle()
                        {
                            id_lang = b["id"]?.ToString() ?? "",
                            name = b["name"]?.ToString() ?? ""
                        };
                    }

                    ed.PutString("AnalitikaFilterTypes", JArray.FromObject(items)?.ToString() ?? "");

                }

                if (prefs.GetString("PatternInstrument", "") == "")
                {
                    ed.PutString("PatternInstrument", Resources.GetString(Resource.String.PatternInstrumentlang));
                    ed.PutString("PatternTimeFrame", Resources.GetString(Resource.String.PatternTimeFramelang));
                    ed.PutString("PatternFigures", Resources.GetString(Resource.String.PatternFigureslang));

                }

                if (prefs.GetString("instrumentsignal", "") == "")
                {
                    ed.PutString("instrumentsignal", Resources.GetString(Resource.String.Instrumentssiglang));
                }
                ed.Apply();
            });
        }

        private void initView()
        {

            // Clears the open-block flag 200 ms after the view is built, which releases the flag
            // set by a click that opened an editor once this screen is rebuilt.
            LinearLayout btonsave = FindViewById<LinearLayout>(Resource.Id.l_three);
            btonsave.PostDelayed(() =>
              {

                  HomeWindow.block_open_view_activity = false;

              }, 200);
            btonsave.Visibility = ViewStates.Visible;
            // Keeps the first child of each container and removes the rest, so a repeated initView
            // replaces the old entries instead of adding duplicates. With only that one child, the
            // removal count is 0.
            btonsave.RemoveViews(1, btonsave.ChildCount - 1);
            btonsave = FindViewById<LinearLayout>(Resource.Id.l_free);

            btonsave.Visibility = ViewStates.Visible;
            btonsave.RemoveViews(1, btonsave.ChildCount - 1);

            FindViewById(Resource.Id.aaccount).Click += delegate (object v, EventArgs e)
              {
                  test += 1;
                  if (test == 3)
                  {
                      // Reads the stored "pushtoken" value (an empty string if it is missing) and
                      // places it on the clipboard as plain text, then shows a custom toast 80 px
                      // above the bottom.
                      ISharedPreferences prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this.BaseContext);
                      var clipboard =
                      (ClipboardManager)GetSystemService(ClipboardService);
                      var clip = ClipData.NewPlainText("Copied Text", prefs.GetString("pushtoken", ""));
                      clipboard.PrimaryClip = clip;

                      View viewtoast = LayoutInflater.From(this).Inflate(Resource.Layout.toast, null, false);
                      TextView ttoast = viewtoast.FindViewById<TextView>(Resource.Id.txttoast);
                      ttoast.Text = "Saved to bufer";
                      Toast toast_a = new Toast(this);
                      toast_a.SetGravity(GravityFlags.Bottom, 0, 80);
                      toast_a.Duration = ToastLength.Short;
                      toast_a.View = viewtoast;
                      toast_a.Show();
                  }
              };

            ISharedPreferences preferences = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
            // Reads the stored analytics subscription before seeding the defaults, so the value is
            // read as stored when the screen opens.
            string isallsubscribe = preferences.GetString("subscribe_analitika", "");
            loadFilters();
            View alertDialog = LayoutInflater.From(this).Inflate(Resource.Layout.listsubscribe_item, null, false);
            // An entry goes to l_three when its stored string is longer than two characters,
            // equals "al", or its "all" flag is set. Example: "" goes to l_free, "al" or "abc" go
            // to l_three, and "ab" goes to l_three only if the flag is true.
            if (isallsubscribe.Length > 2 || isallsubscribe == "al" || preferences.GetBoolean("subscribe_analitikaall", false))
            {

                FindViewById<LinearLayout>(Resource.Id.l_three).AddView(alertDialog);

            }
            else
            {

                FindViewById<LinearLayout>(Resource.Id.l_free).AddView(alertDialog);

            }
            alertDialog.FindViewById<TextView>(Resource.Id.namesub).Text = Resources.GetString(Resource.String.analitika_txt);
            alertDialog.Click += delegate (object v, EventArgs e)
              {
                  if (!HomeWindow.block_open_view_activity)
                  {
                      HomeWindow.block_open_view_activity = true;
                      // Sets the block flag first, so a quick second tap on any entry is ignored
                      // until the flag is cleared. The FilterSub value tells the shared editor
                      // which category to edit.
                      var settings = new Intent(this, typeof(CreateNewOrChangeSelectedSubscribe));
                      settings.PutExtra("FilterSub", (int)FilterSub.analitika);
                      StartActivityForResult(settings, 10);
                      OverridePendingTransition(Resource.Animation.enter_from_right, 0);
                  }

              };

            alertDialog = LayoutInflater.From(this).Inflate(Resource.Layout.listsubscribe_item, null, false);
            isallsubscribe = preferences.GetString("subscribe_pattern", "");
            if (isallsubscribe.Length > 2 || isallsubscribe == "al" || preferences.GetBoolean("subscribe_patternall", false))
            {

                FindViewById<LinearLayout>(Resource.Id.l_three).AddView(alertDialog);

            }
            else
            {
                FindViewById<LinearLayout>(Resource.Id.l_free).AddView(alertDialog);
            }
            alertDialog.FindViewById<TextView>(Resource.Id.namesub).Text = Resources.GetString(Resource.String.pattern);
            alertDialog.Click += delegate (object v, EventArgs e)
              {
                  if (!HomeWindow.block_open_view_activity)
                  {
                      HomeWindow.block_open_view_activity = true;
                      var settings = new Intent(this, typeof(CreateNewOrChangeSelectedSubscribe));
                      settings.PutExtra("FilterSub", (int)FilterSub.pattern);
                      StartActivityForResult(settings, 10);
                      OverridePendingTransition(Resource.Animation.enter_from_right, 0);
                  }

              };
            alertDialog = LayoutInflater.From(this).Inflate(Resource.Layout.listsubscribe_item, null, false);
            isallsubscribe = preferences.GetString("subscribe_calendar", "");
            if (isallsubscribe.Length > 2 || isallsubscribe == "al" || preferences.GetBoolean("subscribe_calendarall", false))
            {

                FindViewById<LinearLayout>(Resource.Id.l_three).AddView(alertDialog);

            }
            else
            {

                FindViewById<LinearLayout>(Resource.Id.l_free).AddView(alertDialog);

            }
            alertDialog.FindViewById<TextView>(Resource.Id.namesub).Text = Resources.GetString(Resource.String.calendar_txt);
            alertDialog.Click += delegate (object v, EventArgs e)
              {
                  if (!HomeWindow.block_open_view_activity)
                  {
                      HomeWindow.block_open_view_activity = true;
                      var settings = new Intent(this, typeof(CreateNewOrChangeSelectedSubscribe));
                      settings.PutExtra("FilterSub", (int)FilterSub.calendar);
                      StartActivityForResult(settings, 10);
                      OverridePendingTransition(Resource.Animation.enter_from_right, 0);
                  }
              };
            alertDialog = LayoutInflater.From(this).Inflate(Resource.Layout.listsubscribe_item, null, false);
            // Signals are stored as a string set rather than a string, so any non-empty set
            // counts. The "al" test reuses the calendar string read just above.
            var safes = preferences.GetStringSet("subscribe_signal", new string[] { });
            if (safes.Count > 0 || isallsubscribe == "al" || preferences.GetBoolean("subscribe_signalall", false))
            {

                FindViewById<LinearLayout>(Resource.Id.l_three).AddView(alertDialog);

            }
            else
            {
                FindViewById<LinearLayout>(Resource.Id.l_free).AddView(alertDialog);

            }
            alertDialog.FindViewById<TextView>(Resource.Id.namesub).Text = Resources.GetString(Resource.String.signal_txt);
            alertDialog.Click += delegate (object v, EventArgs e)
              {
                  if (!HomeWindow.block_open_view_activity)
                  {
                      // Besides the category, this editor also receives the preference key to edit
                      // and a from_news flag, and it uses request code 16.
                      var settings = new Intent(this, typeof(CreateNewOrChangeSelectedSubscribe));
                      settings.PutExtra("FilterSub", (int)FilterSub.signal);
                      settings.PutExtra("pref_s", "subscribe_signal");
                      settings.PutExtra("from_news", true);
                      StartActivityForResult(settings, 16);
                      OverridePendingTransition(Resource.Animation.enter_from_right, 0);
                  }
              };



            alertDialog = LayoutInflater.From(this).Inflate(Resource.Layout.listsubscribe_item, null, false);
            safes = preferences.GetStringSet("subscribe_news", new string[] { });

            // News has only the set-size test; there are no "al" or "all" checks.
            if (safes.Count > 0)
            {
                FindViewById<LinearLayout>(Resource.Id.l_three).AddView(alertDialog);
            }
            else
            {
                FindViewById<LinearLayout>(Resource.Id.l_free).AddView(alertDialog);
            }
            alertDialog.FindViewById<TextView>(Resource.Id.namesub).Text = Resources.GetString(Resource.String.txtnews);
            alertDialog.Click += delegate (object v, EventArgs e)
              {
                  if (!HomeWindow.block_open_view_activity)
                  {

                      HomeWindow.block_open_view_activity = true;
                      var settings = new Intent(this, typeof(ChangeSubscribeNews));
   
                      StartActivityForResult(settings, 10);
                      OverridePendingTransition(Resource.Animation.enter_from_right, 0);
                  }

              };
            // At this point btonsave still refers to l_free. A container whose only child is the
            // first one kept above is hidden.
            if (btonsave.ChildCount == 1)
            {
                btonsave.Visibility = ViewStates.Gone;
            }

            btonsave = FindViewById<LinearLayout>(Resource.Id.l_three);

            if (btonsave.ChildCount == 1)
            {
                btonsave.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Ignores the request code and result code: any result that carries a non-null Intent
        /// rebuilds both lists from preferences. A NullReferenceException raised during the rebuild
        /// is caught and dropped.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            try
            {
                if (data == null)
                {
                    return;
                }

                initView();

                base.OnActivityResult(requestCode, resultCode, data);
            }
            catch (NullReferenceException)
            {
            }
        }
    }
}
