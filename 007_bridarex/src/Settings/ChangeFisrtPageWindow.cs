// The choice of the tab the app opens on (the first commit lacks it).
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;

namespace bridarex.Settings
{
    /// <summary>
    /// Lists the tabs HomeWindow can open on, in the order of its start_page values (news,
    /// calendar, quotes, patterns, signals). A tap saves the choice to the "settings" preference.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class ChangeFisrtPageWindow : SwipeDismissBaseActivity
    {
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

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Start_Page);
            ChangeSwipeControl(true, FindViewById(Resource.Id.autohide_layout));

            var adapter = new AdapterSettings(this, Resources.GetStringArray(Resource.Array.start_page_items), Manager_Configuration.user_Settings.start_page);
            var list = FindViewById<ListView>(Resource.Id.list);
            list.Adapter = adapter;
            list.ItemClick += (s, e) =>
            {
                adapter.mposition = e.Position;
                adapter.NotifyDataSetChanged();
                Manager_Configuration.user_Settings.start_page = e.Position;
                var prefEditor = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                prefEditor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
                prefEditor.Apply();
            };
        }
    }
}
