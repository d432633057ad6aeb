// The screen of one analytics article opened from a link (the first commit lacks it).
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;

namespace bridarex
{
    /// <summary>
    /// Shows the analytics article of the extra "id"; when it cannot be loaded the article's page
    /// fragment opens the extra "link" in the web view instead.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class SelectedArticleViewByAvtorOrTag : SwipeDismissBaseActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
                SetTheme(Manager_Configuration.user_Settings.tema);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_View_Analitika_By_Id);
            ChangeSwipeControl(true, FindViewById(Resource.Id.parent_frame));
            var args = new Bundle();
            args.PutString("id", Intent.GetStringExtra("id"));
            args.PutString("link", Intent.GetStringExtra("link"));
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.fragment_box, new AnaliticFragment { Arguments = args }, "").CommitAllowingStateLoss();
        }
    }
}
