/*
 * Lets the user pick the app theme by tab, switch automatic theming on or off, and open two
 * further settings screens. The chosen theme id lives in Manager_Configuration.user_Settings.tema
 * and is saved as JSON under the "settings" preference key. After a change, the handlers call
 * SetTheme, inflate the layout again and rerun initView, which rebuilds the bar colors, Rive
 * animation, tabs and handlers on the fresh views. The static oldstyle records the theme at
 * OnCreate, and initView shows error_view whenever tema differs from it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Newtonsoft.Json.Linq;
using AndroidX.AppCompat.App;

namespace bridarex.Settings
{
    [Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class ChangeThemeWindow : SwipeDismissBaseActivity
	{
		/// <summary>
		/// Static, so all instances share one value; each OnCreate overwrites it with the theme in
		/// effect when that activity was created.
		/// </summary>
		static int oldstyle;

		public override void CloseActivity()
		{
			Intent data = new Intent();
			SetResult(Result.Ok, data);
			HomeWindow.block_open_view_activity = false;
			ChangeSwipeControl(false, null);
			Finish();
		}

		public override void OnBackPressed()
		{
			CloseActivity();

		}

		/// <summary>
		/// If the theme changed during this visit, error_view is visible, and stopping the activity
		/// calls JavaSystem.Exit(0), which ends the whole process.
		/// </summary>
		protected override void OnStop()
		{
			base.OnStop();
			if (FindViewById(Resource.Id.error_view).Visibility == ViewStates.Visible)
			{
				JavaSystem.Exit(0);
			}
		}


		protected override void OnCreate(Bundle savedInstanceState)
		{

			// Captured before anything can change tema, because initView compares against it to
			// decide whether error_view is shown.
			oldstyle = Manager_Configuration.user_Settings.tema;
			if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
			{
				SetTheme(Manager_Configuration.user_Settings.tema);
			}

			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.window_change_theme);
			// Create your application here
			initView();

		}
		void initView()
		{
			var _typedValue = new Android.Util.TypedValue();
			// One TypedValue is reused: colorControlNormal sets the status bar, then the next
			// resolve overwrites it with colorSurfaceVariant for the navigation bar.
			Theme.ResolveAttribute(Resource.Attribute.colorControlNormal, _typedValue, true);
			if (Window.StatusBarColor!= new Color(_typedValue.Data))
			{
				this.Window.SetStatusBarColor(new Color(_typedValue.Data)); // Устанавливаем цвет статус-бара
			}
			Theme.ResolveAttribute(Resource.Attribute.colorSurfaceVariant,  _typedValue, true);
			this.Window.SetNavigationBarColor(new Color(_typedValue.Data));
			
			Window.ClearFlags(WindowManagerFlags.TranslucentStatus);

			// Добавляем флаг окна для отрисовки декорациями окна системных панелей
			Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

			// Animation name per theme: BaseAppTheme plays "light", DarkAppTheme plays "dark", and
			// MainTheme or any other id keeps "dark_blue".
			string anim = "dark_blue";
			if (Manager_Configuration.user_Settings.tema == Resource.Style.BaseAppTheme)
			{
				// The catch is empty, so any exception from setting the light navigation bar flag
				// is dropped and anim still becomes "light".
				try
				{
					var vis = Window.DecorView.SystemUiVisibility;
					vis |= (StatusBarVisibility)SystemUiFlags.LightNavigationBar;
					Window.DecorView.SystemUiVisibility = vis;
				}
				catch (System.Exception exx) { }
				anim = "light";
			}
			else if (Manager_Configuration.user_Settings.tema == Resource.Style.DarkAppTheme)
			{
				anim = "dark";
			}

			var tabs = FindViewById<Google.Android.Material.Tabs.TabLayout>(Resource.Id.tabLayout1);
			
			
			// The animation is played and paused at once, then started again 400 ms later by the
			// PostDelayed call on shortView.
			FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).Play(anim, App.Rive.Runtime.Kotlin.Core.Loop.Oneshot, App.Rive.Runtime.Kotlin.Core.Direction.Forwards, false);
			FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).Pause();
			// The order of the tabs fixes the positions 0, 1 and 2 that the TabSelected handler
			// maps to theme ids.
			tabs.AddTab(tabs.NewTab().SetText(Resources.GetString(Resource.String.SystemTheme)));
			tabs.AddTab(tabs.NewTab().SetText(Resources.GetString(Resource.String.LightTheme)));
			tabs.AddTab(tabs.NewTab().SetText(Resources.GetString(Resource.String.DarkTheme)));

			ChangeSwipeControl(true, FindViewById(Resource.Id.autohide_layout));

			FindViewById(Resource.Id.close_view).Click += delegate
			{
				CloseActivity();
			};

			FindViewById(Resource.Id.autotheme).FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switcher).Checked = Manager_Configuration.user_Settings.avttheme;
			FindViewById(Resource.Id.autotheme).FindViewById<TextView>(Resource.Id.ifz9x9oi).SetText(Resource.String.UseCurrentDayHours);
			FindViewById(Resource.Id.autotheme).FindViewById<TextView>(Resource.Id.ko3p3oed).SetText(Resource.String.AutomaticallyChangeColor);
			// The switch is set from the flag before the flag flips, so both end as the new value.
			// With auto on, night mode follows the system from API 29 up and battery saver below
			// that, and tema becomes DarkAppTheme or BaseAppTheme depending on isSystemDarkTheme.
			// Turning auto off only calls SetTheme and does not inflate the layout again.
			FindViewById(Resource.Id.autotheme).Click += delegate
			{
				(FindViewById(Resource.Id.autotheme) as View).FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switcher).Checked = !Manager_Configuration.user_Settings.avttheme;
				Manager_Configuration.user_Settings.avttheme = !Manager_Configuration.user_Settings.avttheme;
				if (Manager_Configuration.user_Settings.avttheme)
				{
					if ((int)Build.VERSION.SdkInt >= 29)
					{
						AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightFollowSystem;
					}
					else
					{
						AppCompatDelegate.DefaultNightMode = AppCompatDelegate.ModeNightAutoBattery;
					}
					if (Manager_Configuration.isSystemDarkTheme())
					{
						Manager_Configuration.user_Settings.tema = Resource.Style.DarkAppTheme;
						SetTheme(Manager_Configuration.user_Settings.tema);
					}
					else
					{
						Manager_Configuration.user_Settings.tema = Resource.Style.BaseAppTheme;
						SetTheme(Manager_Configuration.user_Settings.tema);
					}

					// Inflating again and rerunning initView builds fresh views and handlers.
					// OnResume is called directly here rather than by the system.
					SetContentView(Resource.Layout.window_change_theme);
					initView();
					OnResume();
				}
				else
				{
					SetTheme(Manager_Configuration.user_Settings.tema);
				}
				
				var pref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
				var prefEditor = pref.Edit();

				prefEditor.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString());
				prefEditor.Apply();


			};

			FindViewById(Resource.Id.font).FindViewById<TextView>(Resource.Id.ifz9x9oi).SetText(Resource.String.SizeFont);
			FindViewById(Resource.Id.font).FindViewById<TextView>(Resource.Id.ko3p3oed).SetText(Resource.String.ChangeFontSize);
			(FindViewById(Resource.Id.font).FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.imageView)).SetImageResource(Resource.Drawable.ic_format_italic_white_24dp);
			
			FindViewById(Resource.Id.font).Click += delegate {
				// Opens ChangeFisrtPageWindow with a grow-and-fade enter animation and no exit
				// animation (0).
				var intent = new Intent(this, typeof(ChangeFisrtPageWindow));
				StartActivity(intent);
				OverridePendingTransition(Resource.Animation.abc_grow_fade_in_from_bottom, 0);
			};

			FindViewById(Resource.Id.shortView).FindViewById<TextView>(Resource.Id.ifz9x9oi).SetText(Resource.String.MinimalListNews);
			FindViewById(Resource.Id.shortView).FindViewById<TextView>(Resource.Id.ko3p3oed).SetText(Resource.String.RemovePreviewImages);
			(FindViewById(Resource.Id.shortView).FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.imageView)).SetImageResource(Resource.Drawable.dots_vertical_white_24dp);
			FindViewById(Resource.Id.shortView).Click += delegate {
				var intent = new Intent(this, typeof(ChangeShortVisionOfContent));
				StartActivity(intent);
				OverridePendingTransition(Resource.Animation.abc_grow_fade_in_from_bottom, 0);
			};

			FindViewById(Resource.Id.shortView).PostDelayed(() =>
			{
				FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).Play(anim, App.Rive.Runtime.Kotlin.Core.Loop.Oneshot, App.Rive.Runtime.Kotlin.Core.Direction.Forwards, false);
			}
			, 400);

			// Chooses the starting tab from tema: MainTheme gives tab 1, BaseAppTheme gives tab 0,
			// and anything else gives tab 2, the same mapping the handler below uses. This runs
			// before TabSelected is subscribed, so it neither saves nor inflates.
			if(Manager_Configuration.user_Settings.tema==Resource.Style.MainTheme)
            {
				tabs.SelectTab(tabs.GetTabAt(1));
			}else if (Manager_Configuration.user_Settings.tema == Resource.Style.BaseAppTheme)
			{
				tabs.SelectTab(tabs.GetTabAt(0));
			}
			else
			{
				tabs.SelectTab(tabs.GetTabAt(2));
			}
			// Any manual tab choice turns auto theming off, in both the switch and the settings,
			// before tema is set from the tab position.
			tabs.TabSelected += delegate(object s,Google.Android.Material.Tabs.TabLayout.TabSelectedEventArgs e)
			{


				(FindViewById(Resource.Id.autotheme).FindViewById<AndroidX.AppCompat.Widget.SwitchCompat>(Resource.Id.switcher)).Checked = false;
				Manager_Configuration.user_Settings.avttheme = false;
				if (e.Tab.Position == 0)
					Manager_Configuration.user_Settings.tema = Resource.Style.BaseAppTheme;
				else if (e.Tab.Position == 1)
				{
					Manager_Configuration.user_Settings.tema = Resource.Style.MainTheme;
				}
				else
				{
					Manager_Configuration.user_Settings.tema = Resource.Style.DarkAppTheme;

				}
				var pref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
				var prefEditor = pref.Edit();

				prefEditor
			.PutString("settings", JObject.FromObject(Manager_Configuration.user_Settings).ToString())

			.Apply();

				

				// SetTheme only affects views inflated afterwards, so the layout is inflated again
				// and initView rerun.
				SetTheme(Manager_Configuration.user_Settings.tema);


				SetContentView(Resource.Layout.window_change_theme);
				initView();
				OnResume();

				

			};
			// Example: opened with DarkAppTheme, then tab 0 picked. oldstyle is DarkAppTheme and
			// tema is BaseAppTheme, so error_view becomes visible and OnStop will exit the
			// process.
			if (oldstyle!=Manager_Configuration.user_Settings.tema)
            {
				FindViewById(Resource.Id.error_view).Visibility = ViewStates.Visible;
			}
            else
            {
				FindViewById(Resource.Id.error_view).Visibility = ViewStates.Gone;
			}
		}
    }
}
