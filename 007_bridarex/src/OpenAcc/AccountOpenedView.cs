// The screen that shows a newly opened account (the first commit lacks it).
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace bridarex.OpenAcc
{
    /// <summary>
    /// Shows the extras "login", "pass" and "server". Closing it reports "is_opened", on which the
    /// form closes too.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Keyboard, LaunchMode = LaunchMode.Standard, Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan)]
    public class AccountOpenedView : SwipeDismissBaseActivity
    {
        /// <summary>
        /// The theme has to be set before base.OnCreate and SetContentView so that the layout
        /// inflates with it. When the user's theme is AppTheme_Black, the call is skipped and the
        /// activity keeps the style declared in its attribute.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme_Black)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Open_Accaunt);
            // This turns on swipe-to-dismiss for autohide_layout. CloseActivity turns it off again
            // with (false, null) before finishing.
            ChangeSwipeControl(true, FindViewById(Resource.Id.autohide_layout));
            // The login, password and server come only from the intent extras set by the screen
            // that started this one. A missing extra gives null.
            FindViewById<TextView>(Resource.Id.account_login).Text = Intent.GetStringExtra("login");
            FindViewById<TextView>(Resource.Id.account_password).Text = Intent.GetStringExtra("pass");
            FindViewById<TextView>(Resource.Id.account_server).Text = Intent.GetStringExtra("server");
        }

        /// <summary>
        /// The result Ok with "is_opened" = true is what makes the open-account form close too.
        /// Clearing block_open_view_activity undoes the flag that ModalOpenAccount set before
        /// starting the form, so other screens can be opened again.
        /// </summary>
        public override void CloseActivity()
        {
            var data = new Intent();
            data.PutExtra("is_opened", true);
            SetResult(Result.Ok, data);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }

        /// <summary>
        /// Back goes through CloseActivity, so it reports the same result and clears the same flag.
        /// </summary>
        public override void OnBackPressed()
        {
            CloseActivity();
        }
    }
}
