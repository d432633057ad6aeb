/*
 * Launcher activity that hosts a bottom navigation bar and swaps one fragment per tab (indexes 0
 * to 4) in a single container. OnCreate first loads or builds the user settings from shared
 * preferences and applies the theme before the layout exists. It then counts launches for
 * analytics, requests a push token and plays a Rive intro that NotifyStop replaces with the real
 * background. initView wires the bar, starts background fetches for the promo, referrer and app
 * link, and opens either the content named by a push intent or the configured start page. Most
 * shared state is static on Manager_Configuration, while last and last_item track the checked tab
 * and must agree with the order of titles in mass_menu.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Java.Util;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomNavigation;
using Android.Views;
using System;
using Android.Graphics;
using System.Collections.Generic;
using Android.Runtime;
using AndroidX.Preference;
using System.Threading.Tasks;
using Firebase.Analytics;
using Android.Animation;
using Android.Views.Animations;
using AndroidX.Core.Text;
using System.Threading;
using Android.Graphics.Drawables;
using AndroidX.CoordinatorLayout.Widget;
using Firebase.Messaging;
using Android.Provider;
using Android.Telecom;
using App.Rive.Runtime.Kotlin;
using App.Rive.Runtime.Kotlin.Core;
using Google.Android.Material.Snackbar;
using Google.Android.Material.Navigation;
using Android.Content.Res;
using Google.Android.Material.Internal;
using Java.Lang;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Views.InputMethods;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;

namespace bridarex
{
	/// <summary>
	/// MainLauncher makes this the entry activity. The listed configuration changes are handled
	/// without recreating the activity, so a keyboard, orientation or screen-size change does not
	/// run OnCreate again. AdjustPan shifts the window instead of resizing it when the soft
	/// keyboard opens. OnCreate also locks the orientation to portrait.
	/// </summary>
	[Activity(MainLauncher = true, ConfigurationChanges = Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class HomeWindow : SwipeDismissBaseActivity, NavigationBarView.IOnItemSelectedListener, RiveDrawable.IListener, Android.Gms.Tasks.ISuccessContinuation
    {
        /// <summary>
        /// Bottom-bar item titles in menu order, rebuilt by disableShiftMode.
        /// OnNavigationItemSelected finds a tab's index by comparing the selected item's text with
        /// these entries, so their order sets which fragment each index opens.
        /// </summary>
        string[] mass_menu;
        /// <summary>
        /// Menu item that is currently checked. It is unchecked by hand before the next tab is
        /// checked, because ShowNewsFromPush checks items directly instead of going through
        /// SelectedItemId.
        /// </summary>
        private IMenuItem last;
        private BottomNavigationView navigation;
        /// <summary>
        /// Static flag, reset to false in OnResume each time the activity returns to the
        /// foreground.
        /// </summary>
        public static bool block_open_view_activity = false;
        /// <summary>
        /// Index of the current tab in mass_menu. It is set to -1 after a language change, so the
        /// next selection never counts as a reselection.
        /// </summary>
        private int last_item;
        /// <summary>
        /// Filled only from the result of request code 27 and handed out by getDataUser. It is null
        /// until such a result arrives.
        /// </summary>
        protected string loginpass;
        /// <summary>
        /// Unix seconds at the last OnStop. Zero means the activity has not been stopped yet, and
        /// OnResume skips the staleness check in that case.
        /// </summary>
        private int time;
        private FirebaseAnalytics mFirebaseAnalytics;
        /// <summary>
        /// Exit hint shown on the other tab. If it is still visible when back is pressed again, the
        /// process is killed.
        /// </summary>
        Snackbar snackbar;
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A result with no data intent is ignored before the request code is checked.
            if (data == null)
                return;
            if (requestCode == 27)
            {
                loginpass = data.GetStringExtra("loginpass");
            }
        }
        /// <summary>
        /// Back is handled in a fixed order: an open modal is hidden first, then a swipe view is
        /// faded out. On the other tab a first press shows the exit hint and a second press exits.
        /// On any other tab the press switches to the other tab.
        /// </summary>
        public override void OnBackPressed()
        {
            try
            {
                // The modal is the one createModalView opens on modal_layout. The cast to ModalLayout
                // can throw when it holds another view type, and the catch below lets the back press
                // fall through to the other branches.
                if (this.FindViewById<ModalLayout>(Resource.Id.modal_layout) != null && this.FindViewById<ModalLayout>(Resource.Id.modal_layout).isShown)
                {
                    this.FindViewById<ModalLayout>(Resource.Id.modal_layout).hideModalView(180, true);
                    return;
                }

            }
            catch (InvalidCastException e)
            {
            }
            // swipe_view and isopen come from the base activity. The fade-out runs first, and
            // CloseActivity is called at its end only when isopen was false; isopen is then set to
            // true.
            if (swipe_view != null)
            {
                Android.Views.Animations.Animation animazione = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_out_anim);
                swipe_view.StartAnimation(animazione);

                animazione.AnimationEnd += (o, u) =>
                {
                    if (!isopen)
                    {
                        CloseActivity();
                    }
                    isopen = true;
                };
            }
            else if (navigation.SelectedItemId == Resource.Id.navigation_other)
            {
                // Snackbar background and text colours come from the current theme's colorPrimary
                // and colorControlActivated, so the hint matches whichever theme is active.
                Android.Util.TypedValue typedValue = new Android.Util.TypedValue();
                Theme.ResolveAttribute(Resource.Attribute.colorPrimary, typedValue, true);
                Android.Util.TypedValue typedValue1 = new Android.Util.TypedValue();
                Theme.ResolveAttribute(Resource.Attribute.colorControlActivated, typedValue1, true);
                // Double press to exit: the snackbar lasts 1600 ms. A second back press while it
                // is still shown ends the process at once instead of showing a new hint.
                if (snackbar != null && snackbar.IsShown)
                {
                    Android.OS.Process.KillProcess(Android.OS.Process.MyPid());
                }
                snackbar = Snackbar.Make(FindViewById(Resource.Id.container_view), Resource.String.exit, 1600).SetBackgroundTint(new Android.Graphics.Color(typedValue.Data)).SetTextColor(new Android.Graphics.Color(typedValue1.Data));
                TextView textView = snackbar.View.FindViewById<TextView>(Resource.Id.snackbar_text);
                textView.Gravity = GravityFlags.CenterVertical;
                textView.SetTextSize(Android.Util.ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.text_snackbar));
                textView.Typeface = Typeface.CreateFromAsset(Assets, "fonts/manrope_medium.ttf");
                // The gray theme gets the dark press icon and every other theme gets the white
                // one, so the icon contrasts with the snackbar.
                if(Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme_Gray)
                    textView.SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(Resource.Drawable.ic_press_button, Theme),null,null,null);
                else
                    textView.SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(Resource.Drawable.ic_press_button_white, Theme),null,null,null);
                // Padding is 1.5 times the 10dp offset. For example, 30 px at density 3 becomes 45
                // px between icon and text.
                textView.CompoundDrawablePadding = (int)(Resources.GetDimensionPixelOffset(Resource.Dimension.uitest_10dp)*1.5f);
                // Full-screen black scrim placed above the content with TranslationZ 20. A tap on
                // it dismisses the snackbar and hides the scrim.
                Android.Views.View back = new Android.Views.View(this);
                ((ViewGroup)FindViewById<RelativeLayout>(Resource.Id.container_view)).AddView(back);
                back.LayoutParameters = new RelativeLayout.LayoutParams(-1, -1);
                back.TranslationZ = 20;
                back.Click += (s, e) =>
                {
                    snackbar.Dismiss();
                    back.Visibility = ViewStates.Gone;
                };
                back.Background = new ColorDrawable(Android.Graphics.Color.Black);
                // Timeline of the scrim: it fades to 0.8 alpha over 80 ms, waits 1700 ms, then
                // fades to 0 over 80 ms. About 1860 ms in all, after which it is removed from the
                // container.
                AnimatorSet animatorSet = new AnimatorSet();
                ObjectAnimator animator = ObjectAnimator.OfFloat(back, "alpha", 0f, 0.8f);
                animator.SetDuration(80);
                // With a single value, ObjectAnimator animates from the current alpha down to 0.
                ObjectAnimator animator2 = ObjectAnimator.OfFloat(back, "alpha", 0f);
                animator2.SetDuration(80);
                animator2.StartDelay = 1700;
                animator2.AnimationEnd += (s, e) =>
                {
                    // The container is looked up again before removal because the layout may be
                    // gone by the time the fade ends.
                    if (FindViewById<RelativeLayout>(Resource.Id.container_view) != null)
                    {
                        ((ViewGroup)FindViewById<RelativeLayout>(Resource.Id.container_view)).RemoveView(back);
                    }
                };
                animatorSet.PlaySequentially(animator, animator2);
                animatorSet.SetInterpolator(new LinearInterpolator());
                animatorSet.Start();
                // On API 26 and up a 50 ms one-shot at amplitude 5 (on the 1–255 scale) is used;
                // older versions get a plain 100 ms vibration. A null-pointer exception from the
                // vibrator is swallowed so the snackbar still shows.
                try
                {
                    var v = (Android.OS.Vibrator)GetSystemService(Context.VibratorService);
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 26)
                    {
                        v.Vibrate(Android.OS.VibrationEffect.CreateOneShot(50, 5));
                    }
                    else v.Vibrate(100);
                }
                catch (Java.Lang.NullPointerException ex){}
                snackbar.Show();
            }
            else
            {
                // Setting SelectedItemId fires OnNavigationItemSelected, which swaps in the other
                // tab's fragment.
                navigation.SelectedItemId = Resource.Id.navigation_other;
            }
        }
        /// <summary>
        /// A push tapped while this activity already exists arrives here and goes through the same
        /// routing as a cold start.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            ShowNewsFromPush(intent);
        }


        /// <summary>
        /// Each of the two keys holds the Unix seconds of a promo event. At 7 or more whole days
        /// old the key is reset to 0 and the block flag is left as it is. Younger than that, the
        /// matching block flag is cleared. Example: stored 3 days ago gives with_promo_open_block =
        /// false; stored 8 days ago resets the key.
        /// </summary>
        private void checkPromoOpen(ISharedPreferences pref)
        {
            int checkPromoOpen = pref.GetInt("checkPromoOpen",0);
            if (checkPromoOpen != 0)
            {
                System.DateTime date = new System.DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(checkPromoOpen);
                int diff = (int)(System.DateTime.UtcNow - date).Days;
                if (diff >= 7)
                {
                    ISharedPreferencesEditor editor1 = pref.Edit();
                    editor1.PutInt("checkPromoOpen", 0);
                    editor1.Apply();
                }
                else
                    Manager_Configuration.with_promo_open_block = false;
            }
            // The same seven-day rule applies to the news-screen promo key and its own flag.
            checkPromoOpen = pref.GetInt("checkPromoOpenInNews", 0);
            if (checkPromoOpen != 0)
            {
                System.DateTime date = new System.DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(checkPromoOpen);
                int diff = (int)(System.DateTime.UtcNow - date).Days;
                if (diff >= 7)
                {
                    ISharedPreferencesEditor editor1 = pref.Edit();
                    editor1.PutInt("checkPromoOpenInNews", 0);
                    editor1.Apply();
                }
                else
                    Manager_Configuration.with_promo_open_block_in_news = false;
            }
        }
        private void ShowNewsFromPush(Intent intent)
        {
            ///Нажатие на push открытие новости
            block_back = true;
            // block_back is raised before this check, so it is set even when the intent carries no
            // id_news.
            var id_news = intent.GetStringExtra("id_news");
            if (id_news != null && id_news != "")
            {

                // The id is split on dots: the text before the first dot is the language and the
                // text after it, up to any next dot, is the project. Example: "en.pattern.42"
                // gives lang "en" and project "pattern".
                var project = id_news.Split(".")[1];
                var lang = id_news.Split(".")[0];
                // The push's language is kept globally for code that runs after this routing.
                Manager_Configuration.last_notification_language = lang;
                int item_navigation = 0;
                // Calendar pushes open tab 1. Pattern and signal pushes both open tab 3, using
                // idpage 0 for pattern and 1 for signal. Every fragment gets the full id under
                // "id".
                if (project == "pattern" || project == "signal" || project=="forex-calendar")
                {
                    AndroidX.Fragment.App.Fragment fragment = null;
                    switch (project)
                    {
                        case "forex-calendar":
                            item_navigation = 1;
                            fragment = new FragmentCalendarMain();
                            fragment.Arguments = new Bundle();
                            fragment.Arguments.PutString("id", id_news);
                            break;
                        case "pattern":
                            item_navigation = 3;
                            fragment = new Fragment_Pattern_Main();
                            fragment.Arguments = new Bundle();
                            fragment.Arguments.PutInt("idpage", 0);
                            fragment.Arguments.PutString("id", id_news);
                            break;
                        case "signal":
                            item_navigation = 3;
                            fragment = new Fragment_Pattern_Main();
                            fragment.Arguments = new Bundle();
                            fragment.Arguments.PutInt("idpage", 1);
                            fragment.Arguments.PutString("id", id_news);
                            break;
                    }

                    // Items are checked by hand rather than through SelectedItemId, so
                    // OnNavigationItemSelected does not run and replace the fragment built here.
                    // last_item is updated so a later tap on the same tab counts as a reselection.
                    navigation.Menu.GetItem(0).SetChecked(false);
                    last = navigation.Menu.GetItem(item_navigation);
                    last.SetChecked(true);
                    last_item = item_navigation;
                    // CommitAllowingStateLoss lets the swap go through even when it comes from
                    // OnNewIntent after the activity state has been saved.
                    SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container_fragment, fragment).CommitAllowingStateLoss();

                }
                else
                {
                    // Any other project opens in the news tab, index 0.
                    last = navigation.Menu.GetItem(0);
                    last.SetChecked(true);
                    last_item = 0;
                    // The news fragment is replaced after a 500 ms delay on a worker thread and
                    // then marshalled back to the UI thread. last_item is set to the news tab on
                    // this path.
                    Task.Run(() =>
                    {
                        System.Threading.Thread.Sleep(500);
                        RunOnUiThread(() =>
                        {
                            var frg = new ListNewsWindow();
                            Bundle bundle = new Bundle();
                            bundle.PutString("id_news", id_news);
                            frg.Arguments = bundle;
                            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container_fragment, frg).CommitAllowingStateLoss();
                        });
                    });
                }
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            // Unix seconds at stop. OnResume compares against this to decide whether cached data
            // is stale.
            time = (int)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalSeconds;

        }
        protected override void OnResume()
        {
            base.OnResume();
            if (time != 0)
            {
                // Five-minute rule: stopped at 1000 s and resumed at 1300 s gives a 300 s gap, so
                // every listed loading status returns to StatusLoading.start. A 299 s gap leaves
                // them as they are.
                if ((int)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalSeconds - time >= 300)
                {
                    Manager_Configuration.status_patterns = StatusLoading.start;
                    Manager_Configuration.status_newsforex = StatusLoading.start;
                    Manager_Configuration.status_newsphoto = StatusLoading.start;
                    Manager_Configuration.status_calendar_soon = StatusLoading.start;
                    Manager_Configuration.status_calendar_yesterday = StatusLoading.start;
                    Manager_Configuration.status_calendar_today = StatusLoading.start;
                    Manager_Configuration.status_calendar_tomorrow = StatusLoading.start;
                    Manager_Configuration.status_calendar_current_week = StatusLoading.start;
                    Manager_Configuration.status_calendar_next_week = StatusLoading.start;
                    Manager_Configuration.status_instmnts = StatusLoading.start;
                    Manager_Configuration.status_glossary = StatusLoading.start;
                    Manager_Configuration.status_pairs = StatusLoading.start;
                    Manager_Configuration.status_analitics = StatusLoading.start;
                    Manager_Configuration.status_forum = StatusLoading.start;
                    Manager_Configuration.status_fresh = StatusLoading.start;
                    Manager_Configuration.status_signal = StatusLoading.start;
                    Manager_Configuration.status_top = StatusLoading.start;
                    Manager_Configuration.status_economyrussia = StatusLoading.start;
                    Manager_Configuration.status_humor = StatusLoading.start;
                    Manager_Configuration.status_Video = StatusLoading.start;
                    Manager_Configuration.status_watch = StatusLoading.start;
                    Manager_Configuration.status_metals = StatusLoading.start;
                    Manager_Configuration.status_futers = StatusLoading.start;
                    Manager_Configuration.status_kripto = StatusLoading.start;
                    Manager_Configuration.status_akcii = StatusLoading.start;
                    Manager_Configuration.status_valut = StatusLoading.start;
                    Manager_Configuration.status_indexes = StatusLoading.start;
                }
            }

            // The static open-view flag is cleared whenever the activity returns to the
            // foreground.
            block_open_view_activity = false;
            ///Смена языка
            if (Manager_Configuration.changeLanguage)
            {
                // After a language change the menu is inflated again, and disableShiftMode
                // rebuilds mass_menu with the new titles. Because last_item is -1, selecting the
                // other tab through the listener always replaces the fragment. initView then
                // reloads the localized strings and refetches data.
                Manager_Configuration.changeLanguage = false;
                last_item = -1;
                navigation.Menu.Clear();
                navigation.InflateMenu(Resource.Menu.home_page);
                disableShiftMode(navigation);
                navigation.SelectedItemId = Resource.Id.navigation_other;
                initView();
            }
        }

        /// <summary>
        /// Returns the value last received for request code 27, or null if none has arrived.
        /// </summary>
        public string getDataUser()
        {
            return loginpass;
        }
        public override void OnTrimMemory([GeneratedEnum] TrimMemory level)
        {
            base.OnTrimMemory(level);
            // A full collection is forced whenever the system signals memory pressure at any
            // level.
            System.GC.Collect();
        }
        /// <summary>
        /// Fire-and-forget subscription: posts the push token and the params text to the subscribe
        /// endpoint, tagged with the current settings language. The response is awaited but not
        /// used.
        /// </summary>
        public static async void Push(string token,string result3, Android.Content.Context contexet)
        {
            MT5Request request = new MT5Request();
            Console.WriteLine(result3);
            string result2 = await request.PostMT5Request("https://api.newsfeed.example/push-messenger-subscribe?_format=json&_lang=" + Manager_Configuration.user_Settings.language, new Dictionary<string, dynamic>()
            {
                {"token", token },
                 {"params",result3 }
            }, contexet);
        }
        /// <summary>
        /// Same payload and endpoint as Push, but sent through RegisterWithNewLanguage for use
        /// after the user changes language.
        /// </summary>
        public static async void ChangeLanguageForSubscribe(string token,string result3, Android.Content.Context context)
        {
            MT5Request request = new MT5Request();
            string result2 = await request.RegisterWithNewLanguage("https://api.newsfeed.example/push-messenger-subscribe?_format=json&_lang=" + Manager_Configuration.user_Settings.language, new Dictionary<string, dynamic>()
            {
                {"token", token },
                 {"params",result3 }
            }, context);


        }
        /// <summary>
        /// Static, so it cannot rely on Manager_Configuration. It reads the settings JSON straight
        /// from default preferences and, when parsing throws JsonReaderException, builds defaults
        /// from the device locale. The locale-to-app code mapping is: in→id, es→sp, hi→in, cs→cz,
        /// bn→bd, and any other code is kept as is.
        /// </summary>
        public static void RegisterUserMessenger(string token, Android.Content.Context context)
        {
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(context);
            var result = prefs.GetString("settings", "");
            User_Settings user_settings;
            try
            {
                user_settings = JToken.Parse(result)
                    .ToObject<User_Settings>();
            }
            catch (JsonReaderException ex)
            {
                if (Locale.Default.Language.Equals("in"))
                    user_settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "id",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("es"))
                    user_settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "sp",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("hi"))
                    user_settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "in",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("cs"))
                    user_settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "cz",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("bn"))
                    user_settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "bd",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else
                    user_settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = Locale.Default.Language,
                        user_id = UUID.RandomUUID().ToString()
                    };
            }

            // Any language not listed in the language array falls back to "en". Example: device
            // locale "de" with no "de" entry gives "en".
            string[] langs = context.Resources.GetStringArray(Resource.Array.language);
            string flag_for = user_settings.language;
            foreach (string item in langs)
            {
                if (flag_for == item)
                {
                    flag_for = "";
                    break;
                }
            }
            if (flag_for != "")
                user_settings.language = "en";
            // Registers the token under the chosen language. The call is not awaited, so the
            // method returns before the request ends.
            MT5Request mt_request = new MT5Request();
            mt_request.PostMT5Request("https://api.newsfeed.example/push-messenger-user?_format=json&_lang=" + user_settings.language, new Dictionary<string, dynamic>()
            {
                {"token", token }
            }, context);
        }
        /// <summary>
        /// Sends the old and new push tokens together so the server side can replace one with the
        /// other. This overload takes the new token as its first argument as well.
        /// </summary>
        public static void RefreshUserMessenger(string token, string oldToken, Android.Content.Context context)
        {
            MT5Request mt_request = new MT5Request();
            mt_request.PostMT5Request(token, "https://api.newsfeed.example/refresh-push-messenger?_format=json", new Dictionary<string, dynamic>()
            {
                {"token", oldToken },
                {"new_token", token }
            }, context);

        }

        /// <summary>
        /// Loads the global user settings from the "settings" preference, or builds defaults with
        /// the same locale mapping used in RegisterUserMessenger. It then validates the language
        /// and theme and writes the result back. Must run before SetTheme in OnCreate, because the
        /// theme id comes from these settings.
        /// </summary>
        private void initUser()
        {
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(BaseContext);
            string token = prefs.GetString("pushtoken", "");

            var result = prefs.GetString("settings", "");
            // The stored push token is only logged here.
            Console.WriteLine(token);

            try
            {
                Manager_Configuration.user_Settings = JToken.Parse(result)
                    .ToObject<User_Settings>();
            }
            catch (JsonReaderException ex)
            {
                if (Locale.Default.Language.Equals("in"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "id",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("es"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "sp",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("hi"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "in",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("cs"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "cz",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("bn"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "bd",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = Locale.Default.Language,
                        user_id = UUID.RandomUUID().ToString()
                    };
            }

            string[] langs = BaseContext.Resources.GetStringArray(Resource.Array.language);
            string flag_for = Manager_Configuration.user_Settings.language;
            foreach (string item in langs)
            {
                if (flag_for == item)
                {
                    flag_for = "";
                    break;
                }
            }
            if (flag_for != "")
                Manager_Configuration.user_Settings.language = "en";
            // isChangeLocale is raised only when a supported stored language truly differs from
            // the device locale. The paired app/device codes (sp/es, in/hi, bd/bn, cz/cs, id/in)
            // count as matches. Example: stored "sp" on a Spanish device changes nothing, while
            // stored "ru" on an English device sets the flag.
            if (flag_for == "" && Manager_Configuration.user_Settings.language != Locale.Default.Language)
            {
                if (Manager_Configuration.user_Settings.language == "sp" && Locale.Default.Language == "es")
                {

                }
                else if (Manager_Configuration.user_Settings.language == "in" && Locale.Default.Language == "hi")
                {

                }
                else if (Manager_Configuration.user_Settings.language == "bd" && Locale.Default.Language == "bn")
                {

                }
                else if (Manager_Configuration.user_Settings.language == "cz" && Locale.Default.Language == "cs")
                {

                }
                else if (Manager_Configuration.user_Settings.language == "id" && Locale.Default.Language == "in")
                {

                }
                else
                {
                    SwipeDismissBaseActivity.isChangeLocale = true;
                }

            }



            ///Для обратной совместимости
            if (Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme_Dark
               && Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme_Light
               && Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme_Gray)
            {
                // Any theme id other than Dark, Light or Gray becomes Light, so SetTheme always
                // receives one of the three known styles.
                Manager_Configuration.user_Settings.tema = Resource.Style.AppTheme_Light;
            }
            // The settings are saved back at once, so the next launch parses them and keeps the
            // same generated user_id, language and theme.
            var editor = prefs.Edit();
            editor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
            editor.Apply();

            // Called only after the language has been validated and saved.
            UpdateLocale();
            AppCompatDelegate.CompatVectorFromResourcesEnabled = true;
        }

        /// <summary>
        /// Order matters: settings load first, then SetTheme, and only after that base.OnCreate and
        /// SetContentView, because a theme set after the views are inflated would not apply to
        /// them.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            {
                ///Для обратной совместимости
                initUser();
            }
            RequestedOrientation = global::Android.Content.PM.ScreenOrientation.Portrait;
            // With automatic theming, API 29 and up follows the system night mode and older
            // versions follow battery saver. The stored theme is then switched in memory to Dark
            // or Gray to match whether the system is currently dark.
            if (Manager_Configuration.user_Settings.avttheme)
            {
                if ((int)Android.OS.Build.VERSION.SdkInt >= 29)
                    AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightFollowSystem;
                else
                    AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightAutoBattery;
                if (Manager_Configuration.isSystemDarkTheme())
                {
                    Manager_Configuration.user_Settings.tema = Resource.Style.AppTheme_Dark;
                    SetTheme(Manager_Configuration.user_Settings.tema);
                }
                else
                {
                    Manager_Configuration.user_Settings.tema = Resource.Style.AppTheme_Gray;
                    SetTheme(Manager_Configuration.user_Settings.tema);
                }
                
            }
            else
            {
                ///Для обратной совместимости
                SetTheme(Manager_Configuration.user_Settings.tema);
            }


            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.act_homewindow);


            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            // Launch counter for the BuyInfo analytics event, cycling 0 → 1 → 2 → 0.
            int entercount = prefs.GetInt("entercount", 0);
            ISharedPreferencesEditor editor = prefs.Edit();


            ///Для уведомлений гугла
            Firebase.FirebaseApp.InitializeApp(this);

            mFirebaseAnalytics = FirebaseAnalytics.GetInstance(this);


            // The token task continues into Then, which returns null, so nothing further runs from
            // this request and the token is not used here.
            FirebaseMessaging instance = FirebaseMessaging.Instance;
            instance.GetToken()
                .OnSuccessTask(this);


            #region BuyInfo
            // Third launch of a cycle: the counter resets, and the event is logged if the current
            // month number equals the month of the cycle's first launch. Example: launches on Mar
            // 3, Mar 10 and Mar 20 log the event on Mar 20. Only the month is compared.
            if (entercount == 2)
            {
                editor.PutInt("entercount", 0);
                editor.Apply();
                int timer = prefs.GetInt("time", 0);
                var purchaseday = new System.DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(timer);
                if (System.DateTime.Now.Month == purchaseday.Month)
                {
                    Bundle bundle = new Bundle();
                    bundle.PutBoolean("Return_3time_month", true);
                    FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(this);
                    firebaseAnalytics.LogEvent("Return_3time_month", bundle);
                }


            }
            else
            {
                // The first launch of a cycle records its Unix seconds in "time" for the month
                // comparison two launches later.
                if (entercount == 0)
                {
                    int DateTimeNow = (int)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalSeconds;
                    editor.PutInt("time", DateTimeNow);
                }


                editor.PutInt("entercount", entercount + 1);
                editor.Apply();
            }



            #endregion





            // Runs only after SetContentView, because it looks up the navigation view and reads
            // resources for the current theme.
            initView();

            Android.Util.TypedValue typedValue = new Android.Util.TypedValue();
            Theme.ResolveAttribute(Resource.Attribute.colorActionBarBack, typedValue, true);
            // The status bar takes colorActionBarBack while the intro plays. NotifyStop later
            // switches it to colorPrimary.
            if (Window.StatusBarColor != new Android.Graphics.Color(typedValue.Data))
            {
                Window.SetStatusBarColor(new Android.Graphics.Color(typedValue.Data));
            }
            // On API 31 and up the intro view is raised by half the top display-cutout inset. Any
            // exception here, such as a display with no cutout, leaves the view where it is.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 31)
            {
                try
                {
                    Android.Views.WindowMetrics windowMetrics = WindowManager.CurrentWindowMetrics;

                    FindViewById<RiveAnimationView>(Resource.Id.rive1).SetY(FindViewById<RiveAnimationView>(Resource.Id.rive1).GetY() - (windowMetrics.WindowInsets.DisplayCutout.SafeInsetTop) / 2);
                }
                catch (System.Exception ex) { }
            }
            // The Rive file is loaded, played once and paused at once, so its first frame is
            // visible while the layout settles.
            FindViewById<RiveAnimationView>(Resource.Id.rive1).SetRiveResource(Resource.Raw.never_again, null, null, null, true, Fit.Contain, Alignment.Center, Loop.Auto);
            FindViewById<RiveAnimationView>(Resource.Id.rive1).Play(Loop.Oneshot, Direction.Forwards);
            FindViewById<RiveAnimationView>(Resource.Id.rive1).Pause();
            // An empty click handler makes the white cover consume taps, so the screen underneath
            // does not react during the intro.
            FindViewById(Resource.Id.background_white).Click += (s2, e2) =>
            { };
            // 20 ms later the listener is registered and the one-shot animation restarts. Its stop
            // event reaches NotifyStop, which removes the intro views.
            FindViewById(Resource.Id.container_fragment).PostDelayed(() =>
            {
                FindViewById<RiveAnimationView>(Resource.Id.rive1).RegisterListener(this);
                FindViewById<RiveAnimationView>(Resource.Id.rive1).Play(Loop.Oneshot, Direction.Forwards);

                Android.Util.DisplayMetrics metrics1 = new Android.Util.DisplayMetrics();
                WindowManager.DefaultDisplay.GetRealMetrics(metrics1);
                // scale is the screen width in scaled dp divided by the integer resource. Example:
                // 1080 px at scaledDensity 3 is 360; if the integer is 360, scale becomes 1.
                Manager_Configuration.scale = metrics1.WidthPixels / metrics1.ScaledDensity / Resources.GetInteger(Resource.Dimension.num_tablet_with_dp);
            }, 20);
        }

        /// <summary>
        /// Builds the navigation and localized state and starts the background fetches. It runs
        /// from OnCreate and again after a language change, so every step here must tolerate
        /// running twice.
        /// </summary>
        private void initView()
        {
            float temp = (float)1.1;

            // The culture's decimal separator is found by formatting 1.1 and taking the first
            // non-digit: "1.1" gives "." and "1,1" gives ",".
            Manager_Configuration.sep = System.Text.RegularExpressions.Regex.Match(temp.ToString() ?? "", @"\D").Value;

            ///Навигация home
            navigation = FindViewById<BottomNavigationView>(Resource.Id.navigation);
            navigation.SetOnItemSelectedListener(this);
            // A null tint list keeps the icons' own colours instead of tinting them with the
            // theme.
            navigation.ItemIconTintList = null;
            disableShiftMode(navigation);
            Android.Util.TypedValue typedValue = new Android.Util.TypedValue();
            Theme.ResolveAttribute(Resource.Attribute.colorActionBarIcon, typedValue, true);
            Android.Graphics.Color color = new Android.Graphics.Color(typedValue.Data);
            Theme.ResolveAttribute(Resource.Attribute.colorControlActivated, typedValue, true);
            Android.Graphics.Color control = new Android.Graphics.Color(typedValue.Data);
            // Themes other than Light colour the bar's labels: colorActionBarIcon for unchecked
            // enabled items and colorControlActivated for checked ones. The same TypedValue is
            // reused, so each colour is copied out before the next lookup.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme_Light)
                navigation.ItemTextColor = new ColorStateList(
            new int[][]
            {
            new int[] {global::Android.Resource.Attribute.StateEnabled, -global::Android.Resource.Attribute.StateChecked},
            new int[] {global::Android.Resource.Attribute.StateEnabled, global::Android.Resource.Attribute.StateChecked}
            }, new int[] {
           color,
            control
         });
            ///навигация home
            #region Init to line
            Manager_Configuration.yestday = Resources.GetString(Resource.String.yestardy);
            // Date-header strings are read again on each initView, so a language change replaces
            // the cached words.
            Manager_Configuration.yestday_header = Resources.GetString(Resource.String.yestardy_header);
            Manager_Configuration.today = Resources.GetString(Resource.String.today);
            Manager_Configuration.tomorrow = Resources.GetString(Resource.String.tomorrow);
            Manager_Configuration.early = Resources.GetString(Resource.String.title_earlier);
            Manager_Configuration.tomm_header = Resources.GetString(Resource.String.tomorrow_header);
            Manager_Configuration.today_header = Resources.GetString(Resource.String.today_header);
            #endregion
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);

            // getFirstInfo and checkRefferer are async void and return at their first await.
            // checkLinkToForexApp is not awaited at all. All three keep running after initView
            // returns.
            getFirstInfo(prefs);

            checkRefferer(prefs);
            checkLinkToForexApp(prefs);


            // A push intent takes over: the like counter, the start page and the null-settings
            // defaults below are skipped.
            string id_news = this.Intent.GetStringExtra("id_news");
            if (id_news != null && id_news != "")
            {
                ShowNewsFromPush(this.Intent);
                return;
            }


            // The value 100 stops the counter. Otherwise it counts 0 to 5; on reaching 5,
            // with_like is set and the counter wraps through -1 to 0. Example: a stored 5 sets
            // with_like and stores 0, so the flag comes up on one call in six.
            int likeme = prefs.GetInt("likeme", 0);
            if (likeme != 100)
            {

                if (likeme == 5)
                {
                    likeme = -1;
                    Manager_Configuration.with_like = true;
                }
                likeme++;
                prefs.Edit().PutInt("likeme", likeme).Apply();
            }



            ListNewsWindow fragment = new ListNewsWindow();



            // The news fragment is added first when the container is empty. A non-zero start_page
            // then switches tabs through the listener, which replaces it.
            if (SupportFragmentManager.FindFragmentById(Resource.Id.container_fragment) == null)
                SupportFragmentManager.BeginTransaction()
                       .Add(Resource.Id.container_fragment, fragment).CommitAllowingStateLoss();

            // Setting SelectedItemId fires OnNavigationItemSelected, which replaces the news
            // fragment added above. Case 4 sets the pattern fragment's isstart flag before
            // selecting the pattern tab. 0 and any unknown value stay on news.
            switch (Manager_Configuration.user_Settings.start_page)
            {
                case 1:
                    navigation.SelectedItemId = Resource.Id.navigation_forexcalendar;
                    break;
                case 2:
                    navigation.SelectedItemId = Resource.Id.navigation_quote;
                    break;
                case 3:
                    navigation.SelectedItemId = Resource.Id.navigation_pattern;
                    break;
                case 4:
                    Fragment_Pattern_Main.isstart = true;
                    navigation.SelectedItemId = Resource.Id.navigation_pattern;
                    break;
                default:
                    break;
            }
            Manager_Configuration.changeLanguage = false;


            // If the settings are null at this point, defaults are built with the same
            // locale-to-code mapping as initUser, but they are not saved here.
            if (Manager_Configuration.user_Settings == null)
            {
                if (Locale.Default.Language.Equals("in"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "id",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("es"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "sp",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("hi"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "in",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("cs"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "cz",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else if (Locale.Default.Language.Equals("bn"))
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = "bd",
                        user_id = UUID.RandomUUID().ToString()
                    };
                else
                    Manager_Configuration.user_Settings = new User_Settings()
                    {
                        User_uts = (int)TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes,
                        language = Locale.Default.Language,
                        user_id = UUID.RandomUUID().ToString()
                    };
            }
        }


        /// <summary>
        /// Fetches the promo off the UI thread and decides euro mode. It shows a banner and, on a
        /// first run, a dialog. All preference writes share one editor, applied at the end. A
        /// stored eurosimulation counter forces the euro query for a few launches.
        /// </summary>
        async void getFirstInfo(ISharedPreferences prefs)
        {
            ISharedPreferencesEditor editor = prefs.Edit();

            // is_first is true while no promo1 value is stored. This method never writes promo1.
            var is_first = prefs.GetString("promo1", "") == "";
            JObject arr = null;
            int one;
            int euro = prefs.GetInt("eurosimulation", 0);
            string fake = "";

            // Simulation trace: stored 1 gives one = 2, so the query gets the eu flag and is_first
            // becomes true. Stored 2 gives 3 with the eu flag only. Stored 3 gives 4, which clears
            // euro mode, resets the counter to 0 and suppresses the dialog.
            if (euro != 0)
            {
                one = euro + 1;
                if (one == 4)
                {
                    is_first = false;
                    Manager_Configuration.is_euro = false;
                    fake = "";
                    editor.PutBoolean("euro", false);
                    editor.PutInt("eurosimulation", 0);
                    one = 0;
                }
                else
                {
                    fake = "&eu=1";
                    Manager_Configuration.is_euro = true;
                    Manager_Configuration.brirara_domen = "broker-europe.example";
                    editor.PutInt("eurosimulation", one);
                }
                if(one == 2)
                    is_first = true;
            }

            JToken message = null;
            // A result that is null or shorter than 30 characters is replaced by the bundled
            // getpromo JSON. A "message" key in the result switches euro mode on; its absence
            // switches it off. Writes go to the shared editor and are not applied until the method
            // ends.
            await Task.Run(() =>
            {
                arr = DownLoadService.GetPromo(this,fake);
                if (arr == null || arr.ToString().Length < 30)
                {
                    arr = JObject.Parse(Resources.GetString(Resource.String.getpromo));
                }

                message = arr["message"];
                if (message != null)
                {
                    editor.PutString("notification", arr["notification"]?.ToString() ?? "");
                    editor.PutString("message", arr["message"]?.ToString() ?? "");
                    editor.PutBoolean("euro", true);
                    Manager_Configuration.is_euro = true;
                    Manager_Configuration.brirara_domen = "broker-europe.example";
                }
                else
                {
                    Manager_Configuration.is_euro = false;
                    editor.PutBoolean("euro", false);
                }
            });

            // After the await the code runs on the UI thread again, so it can touch the views.
            try
            {

                if (Manager_Configuration.is_euro)
                {
                    // The banner is set up only while it is still hidden, so repeated initView
                    // calls do not add duplicate click handlers. Its text comes from the stored
                    // notification, or from the bundled JSON when none is stored.
                    if (FindViewById(Resource.Id.isEuro) != null&&FindViewById(Resource.Id.isEuro).Visibility == ViewStates.Gone)
                    {
                        FindViewById(Resource.Id.isEuro).Visibility = ViewStates.Visible;
                        string result = prefs.GetString("notification", "");
                        if (result == "")
                        {
                            result = JObject.Parse(Resources.GetString(Resource.String.getpromo))["notification"]?.ToString() ?? "";
                        }
                        FindViewById<TextView>(Resource.Id.isEuro).Text = result;
                        // The banner is measured at most one screen wide to get its wrapped
                        // height. That height becomes lyControls' top margin so the controls sit
                        // below the banner.
                        int widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(Manager_Configuration.getScreenWidth((Android.App.Activity)this), MeasureSpecMode.AtMost);
                        int heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                        FindViewById<TextView>(Resource.Id.isEuro).Measure(widthMeasureSpec, heightMeasureSpec);

                        if(FindViewById(Resource.Id.lyControls)!=null)
                        (FindViewById(Resource.Id.lyControls).LayoutParameters as CoordinatorLayout.LayoutParams).TopMargin = FindViewById<TextView>(Resource.Id.isEuro).MeasuredHeight;
                        // A tap on the banner opens the promo dialog with the stored message
                        // rendered as legacy HTML. Both the close and second buttons dismiss it.
                        FindViewById(Resource.Id.isEuro).Click += (e, t2) =>
                        {
                            Dialog dialog = new Dialog(this);
                            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                            dialog.SetCancelable(true);
                            dialog.SetContentView(Resource.Layout.activity_demodialog);
                            dialog.Show();

                            dialog.FindViewById(Resource.Id.closeView).Click += (s1, e1) =>
                            {
                                dialog.Dismiss();
                            };
                            dialog.FindViewById(Resource.Id.but2View).Click += (s1, e1) =>
                            {
                                dialog.Dismiss();
                            };


                            dialog.FindViewById<TextView>(Resource.Id.txt2View).TextFormatted = HtmlCompat.FromHtml(prefs.GetString("message", ""), HtmlCompat.FromHtmlModeLegacy);
                            Android.Views.Animations.Animation animationsclal = AnimationUtils.LoadAnimation((Context)this, Resource.Animation.scale_center_up_anim);
                            dialog.FindViewById(Resource.Id.animation_view).StartAnimation(animationsclal);
                        };
                    }
                    // On a first run the dialog opens by itself with the freshly fetched message.
                    // A null reference while building it is swallowed so startup continues.
                    if (is_first)
                    {
                        try
                        {

                            Dialog dialog = new Dialog(this);
                            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
                            dialog.SetCancelable(true);
                            dialog.SetContentView(Resource.Layout.activity_demodialog);
                            dialog.Show();

                            dialog.FindViewById(Resource.Id.but2View).Click += (s, e) =>
                            {
                                dialog.Dismiss();
                            };


                            dialog.FindViewById<TextView>(Resource.Id.txt2View).TextFormatted = HtmlCompat.FromHtml(arr["message"]?.ToString() ?? "", HtmlCompat.FromHtmlModeLegacy);
                            Android.Views.Animations.Animation animationsclal = AnimationUtils.LoadAnimation(this, Resource.Animation.scale_center_up_anim);
                            dialog.FindViewById(Resource.Id.animation_view).StartAnimation(animationsclal);
                        }
                        catch (System.NullReferenceException e37373)
                        {

                        }
                    }
                }
            }
            catch (System.NullReferenceException e37373)
            {

            }

            // Runs after the fetch, so its own editors apply first. The shared editor's Apply at
            // the end then commits the values written during the background task.
            checkPromoOpen(prefs);
            



            editor.Apply();
        }

        /// <summary>
        /// The bar's first child is its menu view. Labels are always shown, icons get a fixed size
        /// and shifting is turned off on every item. mass_menu is rebuilt from the item titles in
        /// order, and each item's checked state is resynced with its menu data.
        /// </summary>
        private void disableShiftMode(BottomNavigationView view)
        {
            BottomNavigationMenuView menuView = (BottomNavigationMenuView)view.GetChildAt(0);
            try
            {
                menuView.ItemIconSize = (int)(Resources.GetDimension(Resource.Dimension.home_bottom_icon_height));
                menuView.LabelVisibilityMode = LabelVisibilityMode.LabelVisibilityLabeled;
                mass_menu = new string[menuView.ChildCount];
                for (int i = 0; i < menuView.ChildCount; i++)
                {
                    BottomNavigationItemView item = (BottomNavigationItemView)menuView.GetChildAt(i);
                    mass_menu[i] = item.ItemData.Title;
                    item.SetShifting(false);
                    item.SetChecked(item.ItemData.IsChecked);

                }

            }
            catch (NoSuchFieldException e)
            {
            }
            catch (IllegalAccessException e)
            {
            }
        }
        /// <summary>
        /// Runs only while no referrer is stored. The status must be "ok" and the response longer
        /// than 20 characters, valid must not be "false" and project must be "portal". Then the
        /// partcode is stored and the partcode flag set. In every other parsed case the value from
        /// getReferrer is stored. A JSON parse failure stores nothing, so the check repeats on the
        /// next initView.
        /// </summary>
        private async void checkRefferer(ISharedPreferences prefs)
        {
            if (prefs.GetString("referrer", "") == "")
            {
                await Task.Run(() =>
                {
                    MT5Request request = new MT5Request();
                    int curtime = 0;
                    string result = "";
                    try
                    {
                        Console.WriteLine("partcode");
                        result = request.GetSyncMT5Request(this, "https://api.newsfeed.example/get-partcode-user?_format=json", "");
                        if (result.Length > 20 && JObject.Parse(result)["status"].ToString() == "ok")
                        {
                            ISharedPreferencesEditor editor = prefs.Edit();
                            var obj = JObject.Parse(result)["result"];

                            if ((obj["valid"]).ToString().ToLower() != "false" && (obj["project"]).ToString().ToLower() == "portal")
                            {
                                editor.PutString("referrer", (obj["partcode"]).ToString());
                                editor.PutBoolean("partcode", true).Apply();

                            }
                            else
                            {
                                editor.PutString("referrer", Manager_Configuration.getReferrer(prefs)).Apply();
                            }


                        }
                        else
                        {
                            ISharedPreferencesEditor editor = prefs.Edit();
                            editor.PutString("referrer", Manager_Configuration.getReferrer(prefs)).Apply();
                        }

                    }
                    catch (JsonReaderException ex)
                    {
                        curtime++;
                    }

                });
            }




        }
        /// <summary>
        /// Runs on every initView in the background. It stores the Google Play link from
        /// result.link.googleplay when the status is "ok". Any exception is swallowed and the
        /// previous stored link stays.
        /// </summary>
        private void checkLinkToForexApp(ISharedPreferences prefs)
        {
            ///получение ссылки на forex app
            Task.Run(() =>
            {

                MT5Request request = new MT5Request();
                int curtime = 0;
                string result = "";
                try
                {

                    result = request.GetSyncMT5Request(this, "https://api.newsfeed.example/get-app-version?_format=json&_lang=" + Manager_Configuration.user_Settings.language + "&project=obtefen", "");
                    if (result.Length > 20 && JObject.Parse(result)["status"].ToString() == "ok")
                    {
                        ISharedPreferencesEditor editor = prefs.Edit();
                        var obj = JObject.Parse(result)["result"];

                        editor.PutString("googleplay", (obj["link"]["googleplay"]).ToString());
                        editor.Apply();

                    }

                }
                catch (System.Exception ex) { }

            });
        }

        /// <summary>
        /// The tab index is found by matching the item's text against mass_menu. Reselecting the
        /// current tab does nothing for index 4; for other tabs it calls forceToFirstPage on the
        /// fragment in the container, which must implement iforceToFirstPage. A new tab gets a
        /// fresh fragment. Example: tapping the calendar from news gives i = 1 and replaces the
        /// container with FragmentCalendarMain.
        /// </summary>
        public bool OnNavigationItemSelected(IMenuItem p0)
        {
            for (int i = 0; i < mass_menu.Length; i++)
            {
                if (p0.ToString() == mass_menu[i])
                {
                    if (last_item == i)
                    {
                        if (i == 4)
                        {
                            return true;
                        }
                        (SupportFragmentManager.FindFragmentById(Resource.Id.container_fragment) as iforceToFirstPage).forceToFirstPage();
                        return true;
                    }
                    // Before the first selection last is null, so item 0, which is checked at
                    // startup, is unchecked instead.
                    if (last != null)
                        last.SetChecked(false);
                    else
                        navigation.Menu.GetItem(0).SetChecked(false);
                    AndroidX.Fragment.App.Fragment fragment = null;
                    if (fragment == null)
                    {
                        switch (i)
                        {
                            case 0:
                                fragment = new ListNewsWindow();
                                break;
                            case 2:
                                fragment = new ListOfQuotes();
                                break;
                            case 1:
                                fragment = new FragmentCalendarMain();
                                break;
                            case 3:
                                fragment = new Fragment_Pattern_Main();
                                break;
                            case 4:
                                fragment = new FragmentOther();
                                break;
                            default:
                                break;
                        }
                    }

                    if (fragment != null)
                        SupportFragmentManager.BeginTransaction().Replace(Resource.Id.container_fragment, fragment).CommitAllowingStateLoss();
                    // Checking the item and updating last_item keeps reselection detection correct
                    // for the next tap. Returning true lets the bar show the selection.
                    last = navigation.Menu.GetItem(i);
                    last.SetChecked(true);
                    last_item = i;
                    break;
                }

            }

            return true;
        }

        /// <summary>
        /// Only NotifyStop reacts to the intro animation. Loop, pause, play and state-change events
        /// are ignored.
        /// </summary>
        public void NotifyLoop(PlayableInstance animation)
        {
        }

        public void NotifyPause(PlayableInstance animation)
        {
        }

        public void NotifyPlay(PlayableInstance animation)
        {
        }

        public void NotifyStateChanged(string stateMachineName, string stateName)
        {
        }

        /// <summary>
        /// When the intro finishes, background_color fades in over 150 ms. Then the animation view
        /// and the white cover are removed, and the status bar and container background take the
        /// theme colours. The toolbar's bottom edge is stored as ListNewsWindow's top offset.
        /// </summary>
        public void NotifyStop(PlayableInstance animation)
        {
            ///Анимация загрузки
            try
            {
                FindViewById(Resource.Id.background_color).Visibility = ViewStates.Visible;

                ObjectAnimator animation1 = ObjectAnimator.OfFloat((Java.Lang.Object)FindViewById(Resource.Id.background_color), "alpha", 0, 1);
                animation1.SetDuration(150);
                animation1.Start();
                animation1.AnimationEnd += (s, e) =>
                {
                    try
                    {
                        Android.Util.TypedValue typedValue = new Android.Util.TypedValue();
                        ((ViewGroup)FindViewById<ModalLayout>(Resource.Id.container_view)).RemoveView(FindViewById(Resource.Id.animation_view));
                        ((ViewGroup)FindViewById<ModalLayout>(Resource.Id.container_view)).RemoveView(FindViewById(Resource.Id.background_white));
                        Theme.ResolveAttribute(Resource.Attribute.colorPrimary, typedValue, true);
                        Window.SetStatusBarColor(new Android.Graphics.Color(typedValue.Data));
                        Theme.ResolveAttribute(Resource.Attribute.colorBackground, typedValue, true);
                        FindViewById<ModalLayout>(Resource.Id.container_view).Background = new ColorDrawable(new Android.Graphics.Color(typedValue.Data));
                        ListNewsWindow.offsetRotTopMarginAbout = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.create_toolbar).Bottom;
                    }
                    catch (NullReferenceException en)
                    {
                        // If the toolbar or a colour step hits a null reference, the cover views
                        // are still removed and the background set. The status bar keeps its intro
                        // colour and the offset falls back to 300.
                        Android.Util.TypedValue typedValue = new Android.Util.TypedValue();
                        ((ViewGroup)FindViewById<ModalLayout>(Resource.Id.container_view)).RemoveView(FindViewById(Resource.Id.animation_view));
                        ((ViewGroup)FindViewById<ModalLayout>(Resource.Id.container_view)).RemoveView(FindViewById(Resource.Id.background_white));
                        Theme.ResolveAttribute(Resource.Attribute.colorBackground, typedValue, true);
                        FindViewById<ModalLayout>(Resource.Id.container_view).Background = new ColorDrawable(new Android.Graphics.Color(typedValue.Data));
                        ListNewsWindow.offsetRotTopMarginAbout = 300;
                    }

                };
            }
            catch (System.Exception ex)
            {
                // If starting the fade throws, the whole sequence is retried once, 400 ms later,
                // on the decor view.
                Window.DecorView.PostDelayed(() =>
                {

                    FindViewById(Resource.Id.background_color).Visibility = ViewStates.Visible;

                    ObjectAnimator animation1 = ObjectAnimator.OfFloat((Java.Lang.Object)FindViewById(Resource.Id.background_color), "alpha", 0, 1);
                    animation1.SetDuration(150);
                    animation1.Start();
                    animation1.AnimationEnd += (s, e) =>
                    {
                        Android.Util.TypedValue typedValue = new Android.Util.TypedValue();
                        ((ViewGroup)FindViewById<ModalLayout>(Resource.Id.container_view)).RemoveView(FindViewById(Resource.Id.animation_view));
                        ((ViewGroup)FindViewById<ModalLayout>(Resource.Id.container_view)).RemoveView(FindViewById(Resource.Id.background_white));
                        Theme.ResolveAttribute(Resource.Attribute.colorPrimary, typedValue, true);
                        Window.SetStatusBarColor(new Android.Graphics.Color(typedValue.Data));
                        Theme.ResolveAttribute(Resource.Attribute.colorBackground, typedValue, true);
                        FindViewById<ModalLayout>(Resource.Id.container_view).Background = new ColorDrawable(new Android.Graphics.Color(typedValue.Data));
                        ListNewsWindow.offsetRotTopMarginAbout = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.create_toolbar).Bottom;
                    };
                }, 400);
            }
        }

        /// <summary>
        /// Continuation for the push-token request. Returning null means no further task is chained
        /// and the token result is not read.
        /// </summary>
        public  Android.Gms.Tasks.Task Then(Java.Lang.Object result)
        {
            return null;
        }
    }

}
