// The in-app browser screen (the first commit lacks it).
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace bridarex
{
    /// <summary>Shows the page of the extra "url" in a web view, with its address as the title.</summary>
    [Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class FullScreenWebview : SwipeDismissBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
                SetTheme(Manager_Configuration.user_Settings.tema);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.WebView);
            var url = Intent.GetStringExtra("url") ?? "";
            FindViewById<TextView>(Resource.Id.title).Text = url;
            var web = FindViewById<WebView>(Resource.Id.webview);
            web.Settings.JavaScriptEnabled = true;
            // Links inside the page stay in this view.
            web.SetWebViewClient(new WebViewClient());
            web.LoadUrl(url);
        }
    }
}
