// The language and UTC-offset picker of SettingsOfLangAndRegionWindow (the first commit lacks it).
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace bridarex.Settings
{
    /// <summary>
    /// The extra "type" (the id of the tapped row) picks the list: UTC offsets for the UTC row,
    /// otherwise the choice_languages names. The current value comes in "utc" or "lang" and is
    /// marked; a tap returns the chosen text under the same key.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class FilterForLanguageSetting : SwipeDismissBaseActivity
    {
        /// <summary>Offsets in minutes that are not whole hours.</summary>
        static readonly int[] halfOffsets = { -570, -210, 210, 270, 330, 345, 390, 525, 570, 630, 765 };

        /// <summary>
        /// Writes minutes as SettingsOfLangAndRegionWindow shows them and reads them back:
        /// 180 is "+3", -120 is "-2", 330 is "+5:30", 0 is "0".
        /// </summary>
        static string Utc(int minutes)
        {
            int rest = Math.Abs(minutes % 60);
            return (minutes > 0 ? "+" : "") + (minutes / 60) + (rest == 0 ? "" : ":" + rest);
        }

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

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Filter_Setings);
            ChangeSwipeControl(true, FindViewById(Resource.Id.autohide_layout));

            bool utc = Intent.GetIntExtra("type", 0) == Resource.Id._window_settings_lang_region_utc_layout;
            string key = utc ? "utc" : "lang";
            string[] items = utc
                ? Enumerable.Range(-12, 27).Select(h => h * 60).Concat(halfOffsets).OrderBy(m => m).Select(Utc).ToArray()
                : Resources.GetStringArray(Resource.Array.choice_languages);
            FindViewById<TextView>(Resource.Id.title).SetText(utc ? Resource.String.setting_text_utc : Resource.String.setting_lang_ui);

            var adapter = new AdapterSettings(this, items, Array.IndexOf(items, Intent.GetStringExtra(key)));
            var list = FindViewById<ListView>(Resource.Id.list);
            list.Adapter = adapter;
            list.ItemClick += (s, e) =>
            {
                adapter.mposition = e.Position;
                adapter.NotifyDataSetChanged();
                var data = new Intent();
                data.PutExtra(key, items[e.Position]);
                SetResult(Result.Ok, data);
                CloseActivity();
            };
        }
    }
}
