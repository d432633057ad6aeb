/*
 * Overlays a bottom-sheet dialog on this RelativeLayout. createModalView adds a dimming shadow
 * view and a CoordinatorLayout, attaches BottomSheetBehavior to that layout's first child, and
 * waits for a layout pass. A one-shot global layout listener then calls showModalView, which
 * slides the sheet up, fades the shadow in and recolors the status bar. hideModalView reverses
 * this, restores the saved status bar color and removes the added views once its animation ends.
 * CallBackBottomSheet links drag offset to shadow alpha and hides the sheet when it is dismissed.
 * Calling createModalView while a sheet is shown hides it instead, so the call acts as a toggle.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Google.Android.Material.BottomSheet;

namespace bridarex;

public class ModalLayout : RelativeLayout, ValueAnimator.IAnimatorUpdateListener
{
    /// <summary>
    /// Status bar color saved by showModalView and faded back to by hideModalView.
    /// </summary>
    private int prevColor;
    public View shadow;
    public View mainChild;
    public View modalview;
    private BottomSheetBehavior mBottomSheetBehaviour;
    /// <summary>
    /// Only a starting value; createModalView recomputes it from this layout's height.
    /// </summary>
    private int heightOfModal = 2000;
    public bool isShown { get; private set; }
    /// <summary>
    /// Receives the final sheet height, but only when the sheet is at least as tall as the target
    /// height.
    /// </summary>
    public Action<int> action = null;
    /// <summary>
    /// The shorter createModalView overload does not reset this, so a callback set earlier stays in
    /// place for later sheets.
    /// </summary>
    private Action actionOnEnd;


    /// <summary>
    /// Defers showing until the sheet has been measured, so its real Height can be compared with
    /// heightOfModal.
    /// </summary>
    class myglobalListerner : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
    {
        private readonly ModalLayout view;

        public myglobalListerner(ModalLayout view)
        {
            this.view = view;
        }

        public void OnGlobalLayout()
        {
            view.showModalView();
            if (view.modalview != null)
            {
                // Unregisters after the first callback so later layout passes do not restart the
                // show animation.
                view.modalview.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
            }
        }
    }


    public ModalLayout(Context context) : base(context)
    {
    }

    public ModalLayout(Context context, IAttributeSet attrs) : base(context, attrs)
    {
    }

    public ModalLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
    {
    }

    public void createModalView(CoordinatorLayout modalView, Action<int> action, Action actionOnEnd, double koef = 0)
    {
        this.actionOnEnd = actionOnEnd;
        createModalView(modalView, action, koef);
    }

    public void createModalView(CoordinatorLayout modalView, Action<int> action, double koef = 0)
    {
        if (!isShown)
        {
            this.action = action;
            // Height must already be laid out. For example, Height 1000 with koef 0 gives 850, and
            // koef 0.5 gives 500.
            heightOfModal = (int)(Height * (koef == 0 ? 0.85f : koef));
            isShown = true;
            // The last child is taken as the page content, unless it is a coordinatorLayout, in
            // which case the child before it is used.
            mainChild = GetChildAt(ChildCount - 1);
            if (mainChild.Id == Resource.Id.coordinatorLayout)
            {
                mainChild = GetChildAt(ChildCount - 2);
            }

            shadow = new View(Context);
            shadow.LayoutParameters =
                new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            shadow.Background = new ColorDrawable(Color.Black);
            shadow.Alpha = 0f;

            // Tapping the dimmed area closes the sheet over 200 ms.
            shadow.Click += (s, e) => {
                                          hideModalView(200, true);
                                      };
            AddView(shadow);
            modalView.LayoutParameters = new CoordinatorLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.MatchParent);
            AddView(modalView);

            modalview = modalView.GetChildAt(0);
            // Parks the sheet just below the bottom edge, where the show animation starts.
            modalview.SetY(Height);


            mBottomSheetBehaviour = BottomSheetBehavior.From(modalview);
            mBottomSheetBehaviour.PeekHeight = heightOfModal;
            mBottomSheetBehaviour.State = BottomSheetBehavior.StateExpanded;
            mBottomSheetBehaviour.AddBottomSheetCallback(new CallBackBottomSheet(this));


            modalview.ViewTreeObserver.AddOnGlobalLayoutListener(new myglobalListerner(this));
        }
        else
        {
            hideModalView(180, true);
        }
    }

    public void showModalView()
    {
        prevColor = (Context as Android.App.Activity).Window.StatusBarColor;
        // The dim color for the status bar depends on the user's theme setting, with (0, 9, 13) as
        // the default.
        int black = new Color(0, 9, 13);
        if (Manager_Configuration.user_Settings.tema == Resource.Style.grayTheme)
        {
            black = new Color(102, 102, 102);
        }
        else if (Manager_Configuration.user_Settings.tema == Resource.Style.gray_darkMTheme)
        {
            black = new Color(15, 15, 15);
        }
        var colorfade = ValueAnimator.OfObject(new ArgbEvaluator(), prevColor, black);
        colorfade.SetDuration(90);
        colorfade.AddUpdateListener(this);
        colorfade.Start();
        // The status bar fade still runs when the sheet was already cleared; only the slide is
        // skipped.
        if (modalview == null) return;
        // If the sheet is shorter than the target, the target shrinks to the sheet's height. For
        // example, target 850 and sheet 600 give 600 and a peek of 600, and action is not called
        // in that case.
        if (modalview.Height < heightOfModal)
        {
            heightOfModal = modalview.Height;
            mBottomSheetBehaviour.PeekHeight = heightOfModal;
        }
        else
        {
            action?.Invoke(heightOfModal);
        }

        var set = new AnimatorSet();
        // The sheet moves from y = Height to Height - heightOfModal, so Height 1000 and height 850
        // end at y 150, while the shadow reaches 0.6 alpha.
        set.PlayTogether(ObjectAnimator.OfFloat(shadow, "alpha", 0.6f),
            ObjectAnimator.OfFloat(modalview, "y", Height, Height - heightOfModal));
        set.SetDuration(180);
        set.SetInterpolator(new DecelerateInterpolator());
        set.Start();
    }


    public bool hideModalView(int duration = 180, bool withanimation = true)
    {
        int black = new Color(0, 9, 13);
        if (Manager_Configuration.user_Settings.tema == Resource.Style.grayTheme)
        {
            black = new Color(102, 102, 102);
        }
        else if (Manager_Configuration.user_Settings.tema == Resource.Style.gray_darkMTheme)
        {
            black = new Color(15, 15, 15);
        }
        // This fade back to prevColor starts before the isShown check, so it runs on every call.
        var colorfade = ValueAnimator.OfObject(new ArgbEvaluator(), black, prevColor);
        colorfade.SetDuration(90);
        colorfade.AddUpdateListener(this);
        colorfade.Start();
        if (!isShown) return false;
        actionOnEnd?.Invoke();

        isShown = false;

        mBottomSheetBehaviour.DisableShapeAnimations();
        var set = new AnimatorSet();
        // Without animation only the shadow fades, and the sheet stays where the behavior moved
        // it, as when the user dragged it away.
        if (!withanimation)
        {
            set.PlayTogether(ObjectAnimator.OfFloat(shadow, "alpha", 0f));
        }
        else
        {
            set.PlayTogether(ObjectAnimator.OfFloat(shadow, "alpha", 0f),
                ObjectAnimator.OfFloat(modalview, "y", Height));
        }

        set.SetDuration(duration);
        set.SetInterpolator(new DecelerateInterpolator());
        set.Start();
        // The fields are captured because a new sheet may replace them before this animation ends.
        // current then checks whether they still belong to this sheet, and only then are they
        // cleared.
        var oldShadow = shadow;
        var oldModalview = modalview;
        var oldMainChild = mainChild;
        set.AnimationEnd += (s, e) => {
                                          bool current = ReferenceEquals(shadow, oldShadow);
                                          try
                                          {
                                              oldMainChild.ClipToOutline = false;
                                              RemoveView(oldShadow);
                                              // Removes the CoordinatorLayout added by
                                              // createModalView, found as the sheet's parent.
                                              RemoveView(oldModalview.Parent as CoordinatorLayout);
                                              if (current)
                                              {
                                                  shadow = null;
                                                  modalview = null;
                                                  mainChild = null;
                                              }
                                          }
                                          catch (NullReferenceException ee)
                                          {
                                              if (current)
                                              {
                                                  shadow = null;
                                                  modalview = null;
                                                  mainChild = null;
                                              }
                                          }
                                      };
        return true;
    }


    class CallBackBottomSheet : BottomSheetBehavior.BottomSheetCallback
    {
        private ModalLayout view;
        /// <summary>
        /// Last state from OnStateChanged, used by OnSlide to tell a released drag from an active
        /// one.
        /// </summary>
        private string state = "";
        private float current_alpha;

        public CallBackBottomSheet(ModalLayout view)
        {
            this.view = view;
        }

        public override void OnSlide(View bottomSheet, float newState)
        {
            if (view.isShown)
            {
                // The slide offset is negative below the peek height. Once the sheet passes -0.5
                // while settling, it closes without its own slide because the behavior is already
                // moving it.
                if (newState <= -0.5f && state == "SETTLING")
                {
                    view.hideModalView(180, false);
                    return;
                }

                if (newState > 0)
                {
                    // Above the peek, alpha runs from 0.3 to 0.6; for example, an offset of 0.5
                    // gives 0.6 - 0.15 = 0.45.
                    view.shadow.Alpha = 0.6f - 0.3f * (1 - newState);
                    current_alpha = view.shadow.Alpha;
                }
                else if (newState < 0)
                {
                    // Below the peek, alpha shrinks from the last recorded value; for example, 0.6
                    // with an offset of -0.25 gives 0.45.
                    view.shadow.Alpha = current_alpha + current_alpha * newState;
                }
            }
        }

        public override void OnStateChanged(View p0, int newState)
        {
            switch (newState)
            {
                case BottomSheetBehavior.StateDragging:
                    // Seeds the base alpha on the first drag if no upward slide has recorded one
                    // yet.
                    if(current_alpha==0)  
                        current_alpha = view.shadow.Alpha;
                    state = "DRAGGING";
                    break;
                case BottomSheetBehavior.StateSettling:
                    state = "SETTLING";
                    break;
                case BottomSheetBehavior.StateExpanded:
                    state = "EXPANDED";
                    break;
                case BottomSheetBehavior.StateCollapsed:
                    state = "COLLAPSED";
                    break;
                case BottomSheetBehavior.StateHidden:
                    state = "HIDDEN";
                    // A sheet swiped fully away is torn down without a second slide animation.
                    view.hideModalView(180, false);
                    break;
            }
            
            System.Console.WriteLine(state);
        }
    }


    /// <summary>
    /// Gets the ARGB int produced by the ArgbEvaluator fades and applies it to the host Activity's
    /// status bar.
    /// </summary>
    public void OnAnimationUpdate(ValueAnimator animation)
    {
        (Context as Android.App.Activity).Window.SetStatusBarColor(new Color((int)animation.AnimatedValue));
    }
}
