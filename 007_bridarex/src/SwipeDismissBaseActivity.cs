/*
 * Base activity that lets a screen's swipe_view be dragged right and dismissed, and that hosts a
 * shared modal layout and a rate dialog. Touches on the swipe_touch_listener overlay go through a
 * GestureDetector whose SwipeDetector reports scrolls to translate and flings to playAnimation; a
 * release the detector does not consume also calls playAnimation. playAnimation then either slides
 * the view off screen and calls CloseActivity, or springs it back to x 0. Swipes take effect only
 * after ChangeSwipeControl is called with a view. OnBackPressed closes an open modal first, then
 * animates swipe_view out.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Content.Res;
using Java.Util;
using bridarex.OpenAcc;
using AndroidX.CoordinatorLayout.Widget;
using Android.Views.Animations;
using bridarex;
using AndroidX.AppCompat.App;

namespace bridarex{
	public abstract class SwipeDismissBaseActivity : AppCompatActivity, View.IOnTouchListener, TranslateListener{
        private class SwipeDetector : GestureDetector.SimpleOnGestureListener{
            private TranslateListener translateListener;
            internal SwipeDetector(TranslateListener translateListener){
                this.translateListener = translateListener;
            }
            public override bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY){
                // Scrolls of under half a pixel horizontally are ignored. distanceX is the
                // previous x minus the current x, so a rightward drag is negative and moves the
                // view right in translate.
                if (0.5f > System.Math.Abs(distanceX)){
                    return false;
                }
                translateListener.translate(distanceX);
                return base.OnScroll(e1, e2, distanceX, distanceY);
            }
            public override bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY){
                // Every fling is passed on with its horizontal velocity and reported as consumed.
                translateListener.playAnimation(velocityX);
                return true;
            }
        }
		/// <summary>
		/// The view moved by swipes; while it is null, translate and playAnimation do nothing and
		/// back presses fall through to the platform behaviour.
		/// </summary>
		internal View swipe_view;
		private GestureDetector gestureDetector;
		/// <summary>
		/// A quarter of the screen width, set in OnCreate: on a 1080 px screen, a view released
		/// past x 270 closes.
		/// </summary>
		private float exit_position;
		private int sizeX;
		/// <summary>
		/// Set once the back animation has ended, so a repeated end event cannot call CloseActivity
		/// twice; ChangeSwipeControl resets it.
		/// </summary>
		internal bool isopen;
		/// <summary>
		/// When true, CloseActivity removes the help-page fragment instead of going back; it is
		/// cleared after each close.
		/// </summary>
		internal bool block_back;
		/// <summary>
		/// A static switch that UpdateLocale reads on every resume.
		/// </summary>
		public static bool isChangeLocale;
		private ModalOpenAccount modalAcc;
		/// <summary>
		/// Kept so that OnResume can detach and reattach the same delegate.
		/// </summary>
		private EventHandler closeClickHandler;

        /// <summary>
        /// Both overloads forward to the ModalLayout with id modal_layout; koef defaults to 0.
        /// </summary>
        public void createModalView(CoordinatorLayout view, System.Action<int> action, System.Action actionOnEnd, double koef = 0){
			FindViewById<ModalLayout>(Resource.Id.modal_layout).createModalView(view, action, actionOnEnd, koef);
		}
		public void createModalView(CoordinatorLayout view, System.Action<int> action = null){
			FindViewById<ModalLayout>(Resource.Id.modal_layout).createModalView(view, action);
		}

		public void closeModalView(){
			FindViewById<ModalLayout>(Resource.Id.modal_layout).hideModalView();
		}
		public void initDialogOpenSchet(){
			View dialog_open_acc = LayoutInflater.From(this).Inflate(Resource.Layout.modal_open_acc2, null, false);
			// When the modal ends, modalAcc is dropped so the next open builds a new
			// ModalOpenAccount; while one exists it is reused and given the new view.
			createModalView(dialog_open_acc as CoordinatorLayout, null, () => {
				modalAcc = null;
			});
			if (modalAcc == null){
				modalAcc = new ModalOpenAccount();
			}
			modalAcc.initModalView(this, dialog_open_acc);
		}
		public void showRateDialog(){
			Android.App.Dialog dialog = new Android.App.Dialog(this);
			dialog.Window.SetBackgroundDrawable(new ColorDrawable(Android.Graphics.Color.Transparent));
			dialog.SetCancelable(true);
			dialog.SetContentView(Resource.Layout.rate_send_dialog);
			dialog.Show();
			Animation anim = AnimationUtils.LoadAnimation(this, Resource.Animation.scale_animation);
			dialog.FindViewById(Resource.Id.lay_dialog).StartAnimation(anim);
			dialog.FindViewById(Resource.Id.later).Click += delegate{
				dialog.Dismiss();
			};
			dialog.FindViewById(Resource.Id.rate).Click += delegate{
				// Opens the store app through the market scheme; if no activity handles it, the
				// store's web page opens instead.
				Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=" + ApplicationContext.PackageName);
				Intent goToMarket = new Intent(Intent.ActionView, uri);
				goToMarket.AddFlags(ActivityFlags.NoHistory | ActivityFlags.NewDocument | ActivityFlags.MultipleTask);
				try{
					this.StartActivity(goToMarket);
					((Activity)this).OverridePendingTransition(Resource.Animation.enter, 0);
				}catch (ActivityNotFoundException e){
					this.StartActivity(new Intent(Intent.ActionView,Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + ApplicationContext.PackageName)));
					((Activity)this).OverridePendingTransition(Resource.Animation.enter, 0);
				}
			};
		}

		[Obsolete]
		public void UpdateLocale(){ //для АПИ <17
			// Runs only when isChangeLocale is set. Stored language codes are mapped to locale
			// codes: id to in, sp to es, in to hi, cz to cs and bd to bn, with anything else
			// passed through.
			if (isChangeLocale){
				string oldMenu = "en";
				if (Manager_Configuration.user_Settings.language == "id"){
					oldMenu = "in";
				}else if (Manager_Configuration.user_Settings.language == "sp"){
					oldMenu = "es";
				}else if (Manager_Configuration.user_Settings.language == "in"){
					oldMenu = "hi";
				}else if (Manager_Configuration.user_Settings.language == "cz"){
					oldMenu = "cs";
				}else if (Manager_Configuration.user_Settings.language == "bd"){
					oldMenu = "bn";
				}else{
					oldMenu = Manager_Configuration.user_Settings.language;
				}

				// Changes the process default locale and updates this activity's resources, so
				// later string lookups use it.
				Java.Util.Locale locale = new Java.Util.Locale(oldMenu);
				Locale.Default = locale;
				Android.Content.Res.Configuration config = Resources.Configuration;
				config.SetLocale(locale);
				Resources.UpdateConfiguration(config, Resources.DisplayMetrics);
			}
		}

		protected override void OnResume(){
			base.OnResume();
			// The locale is reapplied on every resume, before the close button is wired.
			UpdateLocale();
			try{
				// Layouts without a close view return null, and the resulting
				// NullReferenceException is swallowed. The same Click handler is removed before
				// being added, so the view keeps a single handler across resumes.
				View view_close = FindViewById(Resource.Id.close);
				if (closeClickHandler == null){
					closeClickHandler = delegate{
						OnBackPressed();
					};
				}
				view_close.Click -= closeClickHandler;
				view_close.Click += closeClickHandler;
			}catch (NullReferenceException){

			}
		}


		protected override void OnCreate(Bundle savedInstanceState){
			base.OnCreate(savedInstanceState);
			// On API 21 and later with the dark theme, the window draws its own status bar
			// background and gets the light-status-bar flag; any exception here is ignored.
			if ((int)Android.OS.Build.VERSION.SdkInt >= 21 && Manager_Configuration.user_Settings.tema == Resource.Style.DarkTheme){ 
				try{
					Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
					Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);

					SystemUiFlags flags = (SystemUiFlags)Window.DecorView.SystemUiVisibility;
					flags = flags | SystemUiFlags.LightStatusBar;
					Window.DecorView.SystemUiVisibility = (StatusBarVisibility)flags;
				}catch (Exception){

				}
			}

			// The screen width drives both thresholds in playAnimation and the off-screen target
			// of 1.2 widths.
			sizeX = Manager_Configuration.getScreenWidth(this);
			exit_position = sizeX * 0.25f;
			gestureDetector = new GestureDetector(this, new SwipeDetector(this));
		}
		public void ChangeSwipeControl(bool isview, View swipe_view = null){
			
			// Enabling stores the view, resets isopen and shows the touch overlay and the
			// help-page container. Disabling hides them, removes the listener and clears
			// swipe_view.
			if (isview){
				isopen = false;
				this.swipe_view = swipe_view;
				var f = FindViewById(Resource.Id.fragment_help_page);
				if (f != null){
					f.Visibility = ViewStates.Visible;
				}
				FindViewById(Resource.Id.swipe_touch_listener).Visibility=ViewStates.Visible;
				FindViewById(Resource.Id.swipe_touch_listener).SetOnTouchListener(this);
			}else{
				var f = FindViewById(Resource.Id.fragment_help_page);
				if (f != null){
					FindViewById(Resource.Id.fragment_help_page).Visibility = ViewStates.Gone;
				}
				FindViewById(Resource.Id.swipe_touch_listener).Visibility = ViewStates.Gone;
				FindViewById(Resource.Id.swipe_touch_listener).SetOnTouchListener(null);
				this.swipe_view = null;
			}
		}

		public bool OnTouch(View v, MotionEvent e){
			bool b = gestureDetector.OnTouchEvent(e);
			// A release the detector did not consume is settled with a fixed velocity of 1330, so
			// position usually decides: on a 1080 px screen the fling limit is 4860.
			if (!b && e.Action == MotionEventActions.Up){
				playAnimation(1330f);
			}
			return b;
		}

		public virtual void CloseActivity(){ //вернуться на активити назад
			// Clears the global open-view block and the swipe setup before leaving.
			HomeWindow.block_open_view_activity = false;
			ChangeSwipeControl(false,null);
			GC.Collect();
			
			// With block_back set, only the help-page fragment is removed and the activity stays.
			if (!block_back){
				base.OnBackPressed();
			}else{
				SupportFragmentManager.BeginTransaction().Remove(SupportFragmentManager.FindFragmentById(Resource.Id.fragment_help_page)).CommitAllowingStateLoss();
			}
			block_back = false;
		}

		public override void OnBackPressed(){
            try{
				// An open modal takes the back press. If the view under that id is not a
				// ModalLayout, the cast throws and the exception is ignored.
				if (FindViewById<ModalLayout>(Resource.Id.modal_layout) != null && FindViewById<ModalLayout>(Resource.Id.modal_layout).isShown){
					FindViewById<ModalLayout>(Resource.Id.modal_layout).hideModalView();
					return;
				}
			}catch (InvalidCastException){}
			// With a swipe view, the translate animation plays first, and CloseActivity runs when
			// it ends, at most once because of isopen.
			if (swipe_view != null){
				Animation transalte_open = AnimationUtils.LoadAnimation(this, Resource.Animation.translate);
				swipe_view.StartAnimation(transalte_open);
				transalte_open.AnimationEnd += delegate{
					if (!isopen){
						CloseActivity();
					}
					isopen = true;
				};
			}else{
				base.OnBackPressed();
			}
		}
		/// <summary>
		/// Lets callers skip the modal and swipe handling and go straight to the platform back
		/// behaviour.
		/// </summary>
		internal void baseOnBackPressed(){
			base.OnBackPressed();
		}
		public void translate(float x){ //анимация перемещения по X
			// Moves only while x is not negative and clamps at 0, so the view never slides left
			// past its start.
			if (swipe_view != null && swipe_view.GetX() >= 0){
				swipe_view.SetX(swipe_view.GetX() - x);
				if (swipe_view.GetX() < 0){
					swipe_view.SetX(0);
				}
			}
		}
		public void playAnimation(float velosity){
			if (swipe_view != null && swipe_view.GetX() != 0){
				// Closes when x is past a quarter of the width or the speed exceeds 4.5 widths per
				// second. The duration falls as speed rises: 9000 / sqrt(1330) gives about 246 ms.
				if (swipe_view.GetX() > exit_position || Math.Abs(velosity) > sizeX * 4.5f){
					int d2 = (int)(9000 / Math.Sqrt(Math.Abs(velosity)));
					if (d2 < 0){
						d2 = 300;
					}
					Android.Animation.AnimatorSet objAnimator = new Android.Animation.AnimatorSet();
					objAnimator.PlayTogether(Android.Animation.ObjectAnimator.OfFloat(swipe_view, "x", sizeX * 1.2f));
					objAnimator.SetInterpolator(new LinearInterpolator());
					objAnimator.SetDuration(d2);
					objAnimator.Start();
					objAnimator.AnimationEnd += delegate{
						CloseActivity();
					};
				}else{
					// Otherwise the view springs back to x 0; at velocity 1330 this takes 7900 /
					// sqrt(1330), about 216 ms.
					int d2 = (int)(7900 / Math.Sqrt(velosity));
					if (d2 < 0){
						d2 = 300;
					}
					Android.Animation.AnimatorSet objAnimator = new Android.Animation.AnimatorSet();
					objAnimator.PlayTogether(Android.Animation.ObjectAnimator.OfFloat(swipe_view, "x", 0));
					objAnimator.SetInterpolator(new LinearInterpolator());
					objAnimator.SetDuration(d2);
					objAnimator.Start();
				}
			}
		}
	}
}
