/*
 * Lets the user switch the compact news list's overlay on and off and choose which of three item
 * kinds it shows. Every choice is kept in the shared Manager_Configuration.user_Settings object.
 * Each tap flips one flag there, syncs the matching switch, and saves the whole settings object as
 * JSON under the "settings" key of the default shared preferences. The three item toggles only
 * react while the feeds view is at full opacity, which the overlay toggle controls. Each item
 * toggle also puts the content lists' loading status flags back to StatusLoading.start.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace bridarex.Settings
{
	/// <summary>
	/// Listing orientation, keyboard and screen size in ConfigurationChanges means Android does not
	/// recreate the activity for those changes, so OnCreate and initView are not rerun by them.
	/// </summary>
	[Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
	public class ChangeShortVisionOfContent : SwipeDismissBaseActivity
	{
		/// <summary>
		/// Returns Result.Ok with an empty Intent, clears HomeWindow.block_open_view_activity,
		/// turns swipe control off with a null view, then finishes.
		/// </summary>
		public override void CloseActivity()
		{
			Intent data = new Intent();
			SetResult(Result.Ok, data);
			HomeWindow.block_open_view_activity = false;
			ChangeSwipeControl(false, null);
			Finish();
		}

		/// <summary>
		/// Back goes through CloseActivity instead of base.OnBackPressed, so the result, the
		/// HomeWindow flag and swipe control are reset the same way on every exit through back.
		/// </summary>
		public override void OnBackPressed()
		{
			CloseActivity();

		}

		protected override void OnCreate(Bundle savedInstanceState)
		{

			// The theme has to be set before base.OnCreate and SetContentView because views read
			// theme attributes when they are inflated. For MainTheme the activity keeps the theme
			// named in its Activity attribute.
			if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
			{
				SetTheme(Manager_Configuration.user_Settings.tema);
			}

			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.window_may_short);
			// Gives the autohide_layout view to the base class's swipe control, and CloseActivity
			// switches it off again.
			ChangeSwipeControl(true, FindViewById(Resource.Id.autohide_layout));
			// Create your application here
			initView();

		}
		void initView()
		{
			// The switch and both texts are looked up inside the ovelay row, so switcher, ifz9x9oi
			// and ko3p3oed refer to that row's own children.
			FindViewById(Resource.Id.ovelay).FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switcher).Checked = Manager_Configuration.user_Settings.short_view_list_overlay;
			// Only the enabled case sets Alpha here. When the overlay is off, the feeds view keeps
			// the alpha from the layout, and the item toggles below act only if that alpha is
			// exactly 1.
			if (Manager_Configuration.user_Settings.short_view_list_overlay == true)
			{
				FindViewById(Resource.Id.feeds).Alpha = 1;
			}
			FindViewById(Resource.Id.ovelay).FindViewById<TextView>(Resource.Id.ifz9x9oi).SetText(Resource.String.ShowMenuForLayout);
			FindViewById(Resource.Id.ovelay).FindViewById<TextView>(Resource.Id.ko3p3oed).SetText(Resource.String.SelectNeedTypesOfPostsInList);

			// short_view_list is read at indexes 0 to 2, one slot per switch small_img_1 to
			// small_img_3, so it must hold at least three entries or these reads throw.
			FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.small_img_1).Checked = Manager_Configuration.user_Settings.short_view_list[0];
			FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.small_img_2).Checked = Manager_Configuration.user_Settings.short_view_list[1];
			FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.small_img_3).Checked = Manager_Configuration.user_Settings.short_view_list[2];


			// The tap lands on the show_small_img_1 row rather than the switch. The switch is set
			// from the flag after the flag flips, so both end with the same value.
			FindViewById(Resource.Id.show_small_img_1).Click += delegate
			{
				// An exact comparison with 1 holds because this activity only assigns Alpha 1 or
				// 0.3. With the overlay off (0.3) the tap changes nothing.
				if (FindViewById(Resource.Id.feeds).Alpha == 1)
				{
					Manager_Configuration.user_Settings.short_view_list[0] = !Manager_Configuration.user_Settings.short_view_list[0];
					FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.small_img_1).Checked = Manager_Configuration.user_Settings.short_view_list[0];

					// The whole user_Settings object is serialized with JObject.FromObject and
					// stored as one string. Apply writes in the background, so the in-memory
					// object holds the current value.
					var pref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
					var prefEditor = pref.Edit();

					prefEditor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
					prefEditor.Apply();
					// After the setting changes, these 19 status flags go back to
					// StatusLoading.start. The overlay toggle below leaves them untouched.
					Manager_Configuration.status_patterns = StatusLoading.start;
					Manager_Configuration.status_newsforex = StatusLoading.start;
					Manager_Configuration.status_newsphoto = StatusLoading.start;
					Manager_Configuration.status_crypto = StatusLoading.start;
					Manager_Configuration.status_rates = StatusLoading.start;
					Manager_Configuration.status_analitics = StatusLoading.start;
					Manager_Configuration.status_forum = StatusLoading.start;
					Manager_Configuration.status_fresh = StatusLoading.start;
					Manager_Configuration.status_signal = StatusLoading.start;
					Manager_Configuration.status_top = StatusLoading.start;
					Manager_Configuration.status_economyrussia = StatusLoading.start;
					Manager_Configuration.status_humor = StatusLoading.start;
					Manager_Configuration.status_Video = StatusLoading.start;
					Manager_Configuration.status_metals = StatusLoading.start;
					Manager_Configuration.status_indexes = StatusLoading.start;
					Manager_Configuration.status_futers = StatusLoading.start;
					Manager_Configuration.status_kripto = StatusLoading.start;
					Manager_Configuration.status_akcii = StatusLoading.start;
					Manager_Configuration.status_valut = StatusLoading.start;

				}
			};

			// Same steps as the first toggle, for index 1 and switch small_img_2.
			FindViewById(Resource.Id.show_small_img_2).Click += delegate
			{
				if (FindViewById(Resource.Id.feeds).Alpha == 1)
				{
					Manager_Configuration.user_Settings.short_view_list[1] = !Manager_Configuration.user_Settings.short_view_list[1];
					FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.small_img_2).Checked = Manager_Configuration.user_Settings.short_view_list[1];

					var pref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
					var prefEditor = pref.Edit();

					prefEditor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
					prefEditor.Apply();
					Manager_Configuration.status_patterns = StatusLoading.start;
					Manager_Configuration.status_newsforex = StatusLoading.start;
					Manager_Configuration.status_newsphoto = StatusLoading.start;
					Manager_Configuration.status_crypto = StatusLoading.start;
					Manager_Configuration.status_rates = StatusLoading.start;
					Manager_Configuration.status_analitics = StatusLoading.start;
					Manager_Configuration.status_forum = StatusLoading.start;
					Manager_Configuration.status_fresh = StatusLoading.start;
					Manager_Configuration.status_signal = StatusLoading.start;
					Manager_Configuration.status_top = StatusLoading.start;
					Manager_Configuration.status_economyrussia = StatusLoading.start;
					Manager_Configuration.status_humor = StatusLoading.start;
					Manager_Configuration.status_Video = StatusLoading.start;
					Manager_Configuration.status_metals = StatusLoading.start;
					Manager_Configuration.status_indexes = StatusLoading.start;
					Manager_Configuration.status_futers = StatusLoading.start;
					Manager_Configuration.status_kripto = StatusLoading.start;
					Manager_Configuration.status_akcii = StatusLoading.start;
					Manager_Configuration.status_valut = StatusLoading.start;
				}
			};
			// Same steps for index 2 and switch small_img_3. The status flags are listed in a
			// different order but cover the same 19 fields.
			FindViewById(Resource.Id.show_small_img_3).Click += delegate
			{
				if (FindViewById(Resource.Id.feeds).Alpha == 1)
				{
					Manager_Configuration.user_Settings.short_view_list[2] = !Manager_Configuration.user_Settings.short_view_list[2];
					FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.small_img_3).Checked = Manager_Configuration.user_Settings.short_view_list[2];

					var pref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
					var prefEditor = pref.Edit();

					prefEditor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
					prefEditor.Apply();
					Manager_Configuration.status_patterns = StatusLoading.start;
					Manager_Configuration.status_newsforex = StatusLoading.start;
					Manager_Configuration.status_newsphoto = StatusLoading.start;
					Manager_Configuration.status_crypto = StatusLoading.start;
					Manager_Configuration.status_analitics = StatusLoading.start;
					Manager_Configuration.status_forum = StatusLoading.start;
					Manager_Configuration.status_fresh = StatusLoading.start;
					Manager_Configuration.status_rates = StatusLoading.start;
					Manager_Configuration.status_signal = StatusLoading.start;
					Manager_Configuration.status_top = StatusLoading.start;
					Manager_Configuration.status_economyrussia = StatusLoading.start;
					Manager_Configuration.status_humor = StatusLoading.start;
					Manager_Configuration.status_Video = StatusLoading.start;
					Manager_Configuration.status_metals = StatusLoading.start;
					Manager_Configuration.status_indexes = StatusLoading.start;
					Manager_Configuration.status_futers = StatusLoading.start;
					Manager_Configuration.status_kripto = StatusLoading.start;
					Manager_Configuration.status_akcii = StatusLoading.start;
					Manager_Configuration.status_valut = StatusLoading.start;
				}




			};
			// Flips the overlay flag and sets feeds to alpha 1 when it is on or 0.3 when it is
			// off, which also blocks the item toggles. It then syncs the row's switch and saves
			// the settings, without resetting any status flag.
			FindViewById(Resource.Id.ovelay).Click += delegate
			{
				Manager_Configuration.user_Settings.short_view_list_overlay = !Manager_Configuration.user_Settings.short_view_list_overlay;
				if (Manager_Configuration.user_Settings.short_view_list_overlay == true)
				{
					FindViewById(Resource.Id.feeds).Alpha = 1;
				}
				else
				{
					FindViewById(Resource.Id.feeds).Alpha = (float).3;

				}
				(FindViewById(Resource.Id.ovelay) as View).FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switcher).Checked = Manager_Configuration.user_Settings.short_view_list_overlay;

				var pref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
				var prefEditor = pref.Edit();

				prefEditor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
				prefEditor.Apply();


			};

		}

	}
}
