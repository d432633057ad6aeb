// The screen after an EU account's phone is verified (the first commit lacks it).
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace bridarex.OpenAcc
{
    /// <summary>
    /// Offers the account pane at the extra "link" in the browser. Closing it reports "is_opened",
    /// on which the form closes too.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Keyboard, LaunchMode = LaunchMode.Standard, Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan)]
    public class AccountOpenedForEuroView : SwipeDismissBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme_Black)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Open_Accaunt_Euro);
            ChangeSwipeControl(true, FindViewById(Resource.Id.autohide_layout));
            FindViewById(Resource.Id.account_link).Click += delegate
            {
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(Intent.GetStringExtra("link"))));
            };
        }

        public override void CloseActivity()
        {
            var data = new Intent();
            data.PutExtra("is_opened", true);
            SetResult(Result.Ok, data);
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
