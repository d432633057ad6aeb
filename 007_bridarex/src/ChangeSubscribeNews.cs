// The editor of the news push subscription (the first commit lacks it).
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Preference;

namespace bridarex
{
    /// <summary>
    /// One switch per news feed that can be pushed. The chosen feeds are kept as the string set
    /// "subscribe_news"; on leaving, a change is sent to the push service as "news" content.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class ChangeSubscribeNews : SwipeDismissBaseActivity
    {
        /// <summary>The feeds by their push project names (as in a push's id_news) and titles.</summary>
        static readonly (string project, int title)[] feeds =
        {
            ("forex-news", Resource.String.newsForex),
            ("photonews", Resource.String.events_photo),
            ("forex-humor", Resource.String.humor),
            ("russian-economy", Resource.String.Economy_Russia),
        };
        /// <summary>
        /// The project names whose switches are on. It starts from the stored set and changes with
        /// every toggle.
        /// </summary>
        HashSet<string> selected;
        /// <summary>
        /// Set by any toggle, even one switched back, so closing afterwards still pushes and
        /// reports a change.
        /// </summary>
        bool is_change;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The user's theme must be set before base.OnCreate; it is applied only when it
            // differs from MainTheme.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
                SetTheme(Manager_Configuration.user_Settings.tema);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SubInNews);
            ChangeSwipeControl(true, FindViewById(Resource.Id.parent_frame));
            // A missing set reads as empty. ToHashSet copies it, so adding or removing a project
            // on this set never leaves duplicates.
            selected = PreferenceManager.GetDefaultSharedPreferences(this).GetStringSet("subscribe_news", new string[0]).ToHashSet();
            var box = FindViewById<LinearLayout>(Resource.Id.subscribe_list);
            foreach (var (project, title) in feeds)
            {
                var row = LayoutInflater.Inflate(Resource.Layout.Item_toggle_title_desc, box, false);
                row.FindViewById<TextView>(Resource.Id.switch_title).SetText(title);
                var sw = row.FindViewById<SwitchCompat>(Resource.Id.switch_);
                sw.Checked = selected.Contains(project);
                sw.CheckedChange += (s, e) =>
                {
                    // Every toggle writes the whole set back with Apply, so the stored choice is
                    // already current when the screen closes.
                    if (e.IsChecked) selected.Add(project); else selected.Remove(project);
                    is_change = true;
                    var editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                    editor.PutStringSet("subscribe_news", selected.ToArray());
                    editor.Apply();
                };
                box.AddView(row);
            }
        }

        public override void CloseActivity()
        {
            if (is_change)
            {
                // With no stored token the request is sent with an empty string.
                var token = PreferenceManager.GetDefaultSharedPreferences(this).GetString("pushtoken", "");
                // The body is a JSON array with one object per chosen feed. For forex-news and
                // photonews it is
                // [{"content":"news","params":{"project":["forex-news"]}},{"content":"news","params":{"project":["photonews"]}}];
                // with nothing chosen it is "[]".
                HomeWindow.Push(token, "[" + string.Join(",", selected.Select(p => "{\"content\":\"news\",\"params\":{\"project\":[\"" + p + "\"]}}")) + "]", this);
            }
            var intent = new Intent();
            // The result is always Ok; is_change tells the caller whether anything was toggled.
            intent.PutExtra("is_change", is_change);
            SetResult(Result.Ok, intent);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false);
            Finish();
        }

        public override void OnBackPressed()
        {
            CloseActivity();
        }
    }
}
