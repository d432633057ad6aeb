// The settings menu opened from the Other tab (the first commit lacks it).
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace bridarex.Settings
{
    /// <summary>
    /// Settings menu: each row opens one settings screen. A tap is ignored while
    /// HomeWindow.block_open_view_activity is set; the flag is cleared whenever this menu is shown again.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class BaseSettingsView : SwipeDismissBaseActivity
    {
        /// <summary>
        /// Each pair links a row view of the Settings layout to the activity it opens. OnCreate
        /// attaches one click handler per pair, so adding a screen means adding a pair here. Every
        /// id must exist in that layout, or FindViewById returns null when the handler is attached.
        /// </summary>
        static readonly (int row, Type screen)[] rows =
        {
            (Resource.Id.settings_theme, typeof(ChangeThemeWindow)),
            (Resource.Id.settings_language, typeof(SettingsOfLangAndRegionWindow)),
            (Resource.Id.settings_short_view, typeof(ChangeShortVisionOfContent)),
            (Resource.Id.settings_start_page, typeof(ChangeFisrtPageWindow)),
            (Resource.Id.settings_version, typeof(ViewAppVersion)),
        };

        /// <summary>
        /// This returns Ok with an empty intent, which carries no choice back. It then clears the
        /// open-screen flag and disables swipe control before Finish.
        /// </summary>
        public override void CloseActivity()
        {
            SetResult(Result.Ok, new Intent());
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }

        public override void OnBackPressed()
        {
            CloseActivity();
        }

        /// <summary>
        /// Unless the user's theme is MainTheme, it is applied before base.OnCreate so that the
        /// layout is inflated with it.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Settings);
            ChangeSwipeControl(true, FindViewById(Resource.Id.autohide_layout));
            // Each iteration deconstructs its own row and screen variables, so each handler
            // captures its own pair. A tap therefore opens that row's screen, not the last one in
            // the table.
            foreach (var (row, screen) in rows)
            {
                FindViewById(row).Click += delegate
                {
                    // The shared flag is checked and then set before StartActivity. A second tap
                    // that arrives before the new screen shows is dropped, and so are taps while
                    // any other screen holds the flag.
                    if (HomeWindow.block_open_view_activity)
                        return;
                    HomeWindow.block_open_view_activity = true;
                    StartActivity(new Intent(this, screen));
                    OverridePendingTransition(Resource.Animation.slide_in_right, 0);
                };
            }
        }

        /// <summary>
        /// Returning to this menu always clears the flag. This covers a child screen that finished
        /// without clearing it, so the rows respond again.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            HomeWindow.block_open_view_activity = false;
        }
    }
}
