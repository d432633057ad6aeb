/*
 * Shows the installed app version and raises the header's shadow while the content is scrolled.
 * The activity is its own animator update listener. Scroll events on the stoyzwsi ScrollView start
 * a 200 ms ValueAnimator, and OnAnimationUpdate copies each animated value into the test view's
 * elevation.
 */
using System;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using App.Rive.Runtime.Kotlin;
using Java.Lang;
using Java.Net;
using Newtonsoft.Json.Linq;
using RestSharp;
using static Android.Animation.ValueAnimator;
using Uri = Android.Net.Uri;

namespace bridarex.Settings
{
    [Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class ViewAppVersion : SwipeDismissBaseActivity, IAnimatorUpdateListener
	{
		/// <summary>
		/// Set as soon as an animation starts, so scroll events during the 200 ms run, while
		/// Elevation is still 0 or still above 0, don't start another animation.
		/// </summary>
		bool isshadow = false;

		Android.Views.View tablayout;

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

		protected override void OnCreate(Bundle savedInstanceState)
		{

			if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
			{
				SetTheme(Manager_Configuration.user_Settings.tema);
			}

			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.window_app_version);
			// Create your application here
			initView();

		}
		/// <summary>
		/// Runs on every animation frame and relies on initView having already assigned tablayout.
		/// </summary>
		public void OnAnimationUpdate(Android.Animation.ValueAnimator animation)
		{
			tablayout.Elevation = ((float)animation.AnimatedValue);
		}
		void initView()
		{
			ChangeSwipeControl(true, FindViewById(Resource.Id.autohide_layout));
			// VersionName comes from the package info of the running package, fetched with flags
			// 0.
			FindViewById<TextView>(Resource.Id.ifz9x9oi_3).Text = (ApplicationContext.PackageManager.GetPackageInfo(ApplicationContext.PackageName, 0)).VersionName;



			

			tablayout = FindViewById(Resource.Id.test);
			// Below Marshmallow no scroll listener is attached, so the header never gets a shadow there.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
			{
				FindViewById<ScrollView>(Resource.Id.stoyzwsi).ScrollChange += delegate (object s, View.ScrollChangeEventArgs e)
				{
					// Elevation 0 means no shadow: scrolling away from the top animates from 0 up
					// to shadow_elevation. Otherwise, returning to ScrollY 0 animates from the
					// current elevation back down to 0.
					if (tablayout.Elevation == 0)
					{
						if (e.ScrollY != 0 && isshadow == false)
						{
							isshadow = true;
							var anim = ValueAnimator.OfFloat(0f, Resources.GetDimension(Resource.Dimension.shadow_elevation));
							anim.AddUpdateListener(this);
							anim.SetDuration(200);
							anim.Start();
							isshadow = true;
						}
					}
					else
					{
						if (e.ScrollY == 0 && isshadow == true)
						{
							isshadow = false;
							var anim = ValueAnimator.OfFloat(tablayout.Elevation, 0F);
							anim.AddUpdateListener(this);
							anim.SetDuration(200);
							anim.Start();
						}
					}

				};
			}
		}
	}
}
