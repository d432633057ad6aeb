// The client agreement shown from the open-account form (the first commit lacks it).
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;

namespace bridarex.OpenAcc
{
    /// <summary>Shows the agreement page passed as HTML in the extra "oferta" (empty while it has not loaded).</summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Keyboard, LaunchMode = LaunchMode.Standard, Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan)]
    public class OfertaForOpenAccountView : SwipeDismissBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme_Black)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Oferta);
            ChangeSwipeControl(true, FindViewById(Resource.Id.autohide_layout));
            FindViewById<WebView>(Resource.Id.webview).LoadDataWithBaseURL(null, Intent.GetStringExtra("oferta") ?? "", "text/html", "utf-8", null);
        }

        public override void CloseActivity()
        {
            ChangeSwipeControl(false, null);
            Finish();
        }

        public override void OnBackPressed()
        {
            CloseActivity();
        }
    }
}
