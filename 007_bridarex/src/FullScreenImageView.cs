/*
 * Shows one image full screen in a zoomable PhotoView, opening with a short slide-and-fade
 * animation from a given vertical position. The caller passes the image url, the starting y and
 * flags in the Intent. It may also leave a drawable in the static bitmap field, which serves as
 * the Glide placeholder while the url loads. Close finishes the activity with the close_image
 * animation and clears that static field.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Views;
using System;
using Android.OS;
using XamarinAndroidPhotoViewer;
using Android.Graphics.Drawables;
using Android.Animation;
using Android.Views.Animations;
using Bumptech.Glide;

namespace bridarex{
	[Activity(Label = "FullScreenImageView", ScreenOrientation = ScreenOrientation.Sensor, Theme = "@style/style_view_activity_standart", LaunchMode = Android.Content.PM.LaunchMode.SingleTask, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Keyboard)]
	public class FullScreenImageView : Activity, IClose{
		/// <summary>
		/// Being static, the drawable is held across instances until Close sets it back to null.
		/// </summary>
		public static Drawable bitmap;
		public void Close(){
			Finish();
			// The exit uses no enter animation and close_image for the leaving screen.
			OverridePendingTransition(0, Resource.Animation.close_image);
			bitmap = null;
		}
		protected override void OnCreate(Bundle savedInstanceState){
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.full_screen_img);
			Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
			PhotoView photoView = FindViewById<PhotoView>(Resource.Id.PhotoView);
			// The PhotoView receives this activity as its IClose target.
			photoView.SetCloser(this);
			// Starts 30 dp (density times 30 px) above the y extra and animates to y 0 over 130
			// ms, while the black backdrop fades in after a 30 ms delay.
			photoView.SetY(Intent.GetIntExtra("y", 0) - (Resources.DisplayMetrics.Density * 30));
			string url = Intent.GetStringExtra("url");
			View black = FindViewById(Resource.Id.black);
			black.Alpha = 0;
			ObjectAnimator value = ObjectAnimator.OfFloat(black, "alpha", 0, 1);
			value.StartDelay = 30;
			AnimatorSet animatorSet = new AnimatorSet();
			animatorSet.PlayTogether(value, ObjectAnimator.OfFloat(photoView, "y",0));
			animatorSet.SetInterpolator(new LinearInterpolator());
			animatorSet.SetDuration(130);
			animatorSet.Start();
			// Pattern images get a theme-specific colour matrix; under any other theme no filter
			// is applied.
			if (Intent.GetBooleanExtra("isPattern", false)){
				if (Manager_Configuration.user_Settings.tema == Resource.Style.DarkTheme){
					photoView.SetColorFilter(new ColorMatrixColorFilter(new float[]{
							-0.1f,  -0.9f,  -0f,  0,  255,
							-0.496f,-0.2f, -0.205f,  0,  255,
							 -0.51f,  -0.35f,  -0f,  0,  255,
					  0,     0,   0,    1,  0
					}));
				}else if (Manager_Configuration.user_Settings.tema == Resource.Style.LightTheme){
					photoView.SetColorFilter(new ColorMatrixColorFilter(new float[]{
							0.03f,  -0.9f,  -0f,  0,  255,
							-0.496f,-0.2f, -0.175f,  0,  255,
							 -0.52f,  -0.35f,  -0f,  0,  255,
					  0,     0,   0,    1,  0
					}));
				}
			}
			// Defaults to true when the extra is absent.
			if (Intent.GetBooleanExtra("from_servise", true)){
				Glide.With(this).Load(url).Placeholder(bitmap).Into(photoView);
			}else{
				if (bitmap == null){
					Glide.With(this).Load(url).Placeholder(bitmap).Into(photoView);
				}else{
					Glide.With(this).Load(url).Placeholder(bitmap).Into(photoView);
				}
			}
		}
	}
}
