/*
 * Shows a full-screen candle or line chart for one instrument inside an Android activity, with
 * indicator panels, a market-info block and a button that leads to trading. OnCreate applies the
 * stored theme and locale before inflating the layout. initView then reads the pair and timeframe
 * from the intent, starts a 30-second timer that calls checkNewEntry, wires the buttons and starts
 * Download and GetInfo. setRotation rebuilds the layout on each orientation change, sizing the
 * indicator charts in mass_chart from a per-orientation preference. Picking another instrument
 * returns through OnActivityResult, which saves the indicators, resets chart state and timer, and
 * loads the new pair; GetInfo fetches the instrument summary off the UI thread and fills the info
 * text views.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Preference;
using Google.Android.Material.BottomSheet;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using MikePhil.Charting.Interfaces;
using MikePhil.Charting.Listener;
using Newtonsoft.Json.Linq;
using bridarex.Services;
using bridarex.OpenAcc;
using App = Android.App.Application;

namespace bridarex
{
    [Activity(Label = "ChartView", Theme = "@style/AppTheme")]
    public partial class FullScreenChartView : Activity, ICustomGraphicChangeListener, View.IOnClickListener, View.IOnTouchListener, IOnChartValueSelectedListenerSupport, IOnChartGestureListenerSupport, MyAnimatorListener, chartCallback, Services.iGraphicControl
    {
        /// <summary>
        /// Replaced with a fresh instance in initView, so this initial instance is only used before
        /// initView runs.
        /// </summary>
        FormattedValueFromSignals formated = new FormattedValueFromSignals();
        /// <summary>
        /// Main price chart; it may be null, and setRotation and OnActivityResult check for null
        /// before zooming it or trimming its data sets.
        /// </summary>
        private CombinedChart mChart;
        private float current_value = 0;
        /// <summary>
        /// Instrument summary that GetInfo parses from the first element of the returned JSON
        /// array.
        /// </summary>
        ChartInfo info;
        private string[] datelist;
        CandleData candleData;
        LineData lineData;
        private float maxOffset;
        /// <summary>
        /// Pixel height of the indicator area. It is read from the preference for the current
        /// orientation, or derived from the screen height when that preference is 0.
        /// </summary>
        private int height_indicators;
        private bool isDownloading;
        private bool isend;
        private bool is_bar;
        /// <summary>
        /// Created on demand by createCustomGraphic and replaced with a new instance whenever
        /// OnActivityResult switches instruments.
        /// </summary>
        private GraphicController graphics;
        /// <summary>
        /// setRotation stores the longer screen side here in both orientations: DecorView.Height in
        /// portrait, DecorView.Width in landscape. screen_width takes the other side.
        /// </summary>
        private int screen_height;
        private int screen_width;
        /// <summary>
        /// Copy of screen_height, used for the default indicator height and the portrait chart
        /// width.
        /// </summary>
        private int currentscreen;
        private float fistPointY;
        /// <summary>
        /// Calls checkNewEntry every 30 seconds on a thread-pool thread. OnActivityResult disposes
        /// and recreates it, so the cycle restarts for the new pair.
        /// </summary>
        private System.Threading.Timer timer;
        private FrameChartController framecontroller;
        /// <summary>
        /// initView sets the bottom sheet expanded; setRotation reads its state to choose the
        /// portrait bottom padding.
        /// </summary>
        private BottomSheetBehavior mBottomSheetBehaviour;
        /// <summary>
        /// Account modal opened from the wallet button. The modal's close action sets it back to
        /// null, so the next tap builds a new one.
        /// </summary>
        private ModalOpenAccount modalAcc;
        private Dialog dialog;
        private listenerBottomSheet listener;
        private bool isresize;
        private Dialog picker;
        private View sender;

        /// <summary>
        /// Every configuration change is handed to setRotation, which reads the current orientation
        /// from Resources rather than from newConfig.
        /// </summary>
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            this.setRotation();
        }
        /// <summary>
        /// Switches the whole layout between portrait and landscape after closing any open modal.
        /// Portrait shows the bottom sheet and hides the side frame and wallet; landscape does the
        /// reverse. Both branches then size the indicator charts and the chart container, and
        /// re-zoom mChart so the last bar is in view.
        /// </summary>
        void setRotation()
        {
            // Portrait and landscape keep separate indicator heights, under height_indicators and
            // height_indicators_land.
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            closeModalView();
            if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
            {
                // A collapsed bottom sheet uses the indicator_offset_land dimension as bottom
                // padding; an expanded one uses indicator_offset.
                if (mBottomSheetBehaviour.State == BottomSheetBehavior.StateCollapsed)
                {
                    FindViewById(Resource.Id.root).SetPadding(0, 0, 0, (int)Resources.GetDimension(Resource.Dimension.indicator_offset_land));
                }
                else
                {
                    FindViewById(Resource.Id.root).SetPadding(0, 0, 0, (int)Resources.GetDimension(Resource.Dimension.indicator_offset));
                }
                FindViewById(Resource.Id.info_instrument).Visibility = ViewStates.Gone;
                FindViewById(Resource.Id.bottom_sheet).Visibility = ViewStates.Visible;
                TypedValue tv = new TypedValue();
                this.Theme.ResolveAttribute(Resource.Attribute.windowBackground, tv, true);
                Window.SetNavigationBarColor(new Android.Graphics.Color(tv.Data));
                FindViewById(Resource.Id.FrameChartLayout).Visibility = ViewStates.Gone;
                FindViewById(Resource.Id.wallet).Visibility = ViewStates.Gone;
                // In portrait the instrument block sits right of the icons, and the frame drops
                // its rule to stay left of the instrument. Landscape reverses both rules.
                RelativeLayout.LayoutParams lp = FindViewById(Resource.Id.instrument).LayoutParameters as RelativeLayout.LayoutParams;
                lp.AddRule(LayoutRules.RightOf, Resource.Id.icons);
                lp = FindViewById(Resource.Id.FrameChartLayout).LayoutParameters as RelativeLayout.LayoutParams;
                lp.RemoveRule(LayoutRules.LeftOf);
                // In portrait DecorView.Height is the long side, so screen_height and
                // currentscreen hold it.
                screen_height = Window.DecorView.Height;
                screen_width = Window.DecorView.Width;
                currentscreen = screen_height;
                height_indicators = prefs.GetInt("height_indicators", 0);
                // 0 means no saved height, so the default is half the screen minus 50 dp. Example:
                // 2000 px tall at density 3 gives (2000 - 150.5) / 2 = 924.75, truncated to 924.
                if (height_indicators == 0)
                {
                    height_indicators = (int)((currentscreen - (50 * Resources.DisplayMetrics.Density + 0.5f)) / 2);
                }
                // The indicator root gets the full height. A single indicator chart gets that
                // height minus the object_width dimension; two or more each get half of it. With
                // 924 px and an object_width of 48 px, one chart is 876 px and each of two is 438
                // px.
                if (mass_chart.Count != 0)
                {
                    FindViewById(Resource.Id.chart_root).LayoutParameters.Height = height_indicators;
                    if (mass_chart.Count == 1)
                    {
                        mass_chart[0].LayoutParameters.Height = (int)(height_indicators - Resources.GetDimension(Resource.Dimension.object_width));
                    }
                    else
                    {
                        foreach (var chart in mass_chart)
                        {
                            // Each chart gets half the remaining height, and its parent is reset
                            // to match_parent width (-1) and wrap_content height (-2) so the
                            // wrapper follows that height.
                            chart.LayoutParameters.Height = (int)((height_indicators - Resources.GetDimension(Resource.Dimension.object_width)) / 2);
                            ((View)chart.Parent).LayoutParameters = new LinearLayout.LayoutParams(-1, -2);
                        }
                    }
                }
                // containerChart's child is resized only when there is exactly one; the portrait
                // width is currentscreen minus two chartoffset margins.
                if (FindViewById<LinearLayout>(Resource.Id.containerChart).ChildCount == 1)
                {
                    var view = FindViewById<LinearLayout>(Resource.Id.containerChart).GetChildAt(0);
                    var para = view.LayoutParameters;
                    para.Width = currentscreen - (int)(Resources.GetDimension(Resource.Dimension.chartoffset) * 2);
                }
                // Portrait zooms in twice (landscape zooms out twice), then scrolls so the bar at
                // index count - 1 is in view and syncs the other charts to mChart.
                if (mChart != null)
                {
                    mChart.ZoomIn();
                    mChart.ZoomIn();
                    mChart.MoveViewToX(count - 1);
                    syncCharts(mChart, -100f);
                }
            }
            else
            {
                // Landscape clears the root's bottom padding and bottom margin on every call, even
                // when the rest of the switch is skipped.
                FindViewById(Resource.Id.root).SetPadding(0, 0, 0, 0);
                ((FindViewById(Resource.Id.root).LayoutParameters) as ViewGroup.MarginLayoutParams).BottomMargin = 0;

                // The rest runs only while the side frame is hidden, the state the portrait branch
                // leaves. A second landscape call with the frame already visible changes nothing
                // more.
                if (FindViewById(Resource.Id.FrameChartLayout).Visibility == ViewStates.Gone)
                {
                    FindViewById(Resource.Id.FrameChartLayout).Visibility = ViewStates.Visible;
                    FindViewById(Resource.Id.wallet).Visibility = ViewStates.Visible;
                    RelativeLayout.LayoutParams lp = FindViewById(Resource.Id.instrument).LayoutParameters as RelativeLayout.LayoutParams;
                    lp.RemoveRule(LayoutRules.RightOf);

                    FindViewById(Resource.Id.info_instrument).Visibility = ViewStates.Visible;
                    FindViewById(Resource.Id.bottom_sheet).Visibility = ViewStates.Gone;
                    lp = FindViewById(Resource.Id.FrameChartLayout).LayoutParameters as RelativeLayout.LayoutParams;
                    lp.AddRule(LayoutRules.LeftOf, Resource.Id.instrument);
                    TypedValue tv = new TypedValue();
                    // Landscape colours the navigation bar with colorPrimaryDark; portrait uses
                    // windowBackground.
                    this.Theme.ResolveAttribute(Resource.Attribute.colorPrimaryDark, tv, true);
                    Window.SetNavigationBarColor(new Android.Graphics.Color(tv.Data));

                    // Width and height are swapped here, so screen_height again holds the long
                    // side and screen_width the short one.
                    screen_height = Window.DecorView.Width;
                    screen_width = Window.DecorView.Height;
                    currentscreen = screen_height;
                    height_indicators = prefs.GetInt("height_indicators_land", 0);
                    if (height_indicators == 0)
                    {
                        height_indicators = (int)((currentscreen - (50 * Resources.DisplayMetrics.Density + 0.5f)) / 2);
                    }
                    if (mass_chart.Count != 0)
                    {
                        FindViewById(Resource.Id.chart_root).LayoutParameters.Height = height_indicators;
                        if (mass_chart.Count == 1)
                        {
                            mass_chart[0].LayoutParameters.Height = (int)(height_indicators - Resources.GetDimension(Resource.Dimension.object_width));
                        }
                        else
                        {
                            foreach (var chart in mass_chart)
                            {
                                chart.LayoutParameters.Height = (int)((height_indicators - Resources.GetDimension(Resource.Dimension.object_width)) / 2);
                                ((View)chart.Parent).LayoutParameters = new LinearLayout.LayoutParams(-1, -2);
                            }
                        }
                    }
                    // The landscape width is the short side minus nine chartoffset widths, and is
                    // set only when mChart exists.
                    if (FindViewById<LinearLayout>(Resource.Id.containerChart).ChildCount == 1)
                    {
                        var view = FindViewById<LinearLayout>(Resource.Id.containerChart).GetChildAt(0);
                        var para = view.LayoutParameters;
                        if (mChart != null)
                        {
                            para.Width = screen_width - (int)(this.Resources.GetDimension(Resource.Dimension.chartoffset) * 9);
                        }
                    }
                    // Landscape undoes the two portrait zoom-ins with two zoom-outs, then moves to
                    // the last bar and syncs.
                    if (mChart != null)
                    {
                        mChart.ZoomOut();
                        mChart.ZoomOut();
                        mChart.MoveViewToX(count - 1);
                        syncCharts(mChart, -100f);
                    }
                }
            }
        }

        /// <summary>
        /// Theme and system-bar setup run before base.OnCreate and SetContentView, so the inflated
        /// views use the chosen theme. A NullReferenceException there, such as from unset user
        /// settings, skips the rest of that setup, and creation goes on.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {

            try
            {
                // With the blue dark theme on API 21 and above, the status bar draws its own
                // background and gets light-status-bar content. Failures in this block are
                // ignored.
                if ((int)Build.VERSION.SdkInt >= 21 && Manager_Configuration.user_Settings.tema == Resource.Style.DarkTheme_Blue)
                {
                    try
                    {
                        this.Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
                        this.Window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                        SystemUiFlags flags = (SystemUiFlags)this.Window.DecorView.SystemUiVisibility;
                        flags |= SystemUiFlags.LightStatusBar;
                        this.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)flags;
                    }
                    catch (Exception)
                    {

                    }
                }

                // The terminal theme keeps the activity's declared theme. The blue dark theme
                // switches to its material dark style, and any other theme to MaterialAppTheme.
                if (Manager_Configuration.user_Settings.tema != Resource.Style.DarkTheme_Terminal)
                {
                    if (Manager_Configuration.user_Settings.tema == Resource.Style.DarkTheme_Blue)
                    {
                        SetTheme(Resource.Style.MaterialDΑRK);
                    }
                    else { SetTheme(Resource.Style.MaterialAppTheme); }
                }
                TypedValue typedValue = new TypedValue();
                this.Theme.ResolveAttribute(Resource.Attribute.colorPrimaryDark, typedValue, true);
                Window.SetStatusBarColor(new Android.Graphics.Color(typedValue.Data));

                // Stored language codes are mapped to Java locale codes: id becomes in, sp becomes
                // es, in becomes hi, cz becomes cs, bd becomes bn, and any other code is used
                // unchanged. The locale becomes the process default and is pushed into the
                // resources configuration.
                if (SwipeDismissBaseActivity.isChangeLocale)
                {
                     
                    string locale_name = "en";
                    if (Manager_Configuration.user_Settings.language == "id")
                    {
                        locale_name = "in";
                    }
                    else if (Manager_Configuration.user_Settings.language == "sp")
                    {
                        locale_name = "es";
                    }
                    else if (Manager_Configuration.user_Settings.language == "in")
                    {
                        locale_name = "hi";
                    }
                    else if (Manager_Configuration.user_Settings.language == "cz")
                    {
                        locale_name = "cs";
                    }
                    else if (Manager_Configuration.user_Settings.language == "bd")
                    {
                        locale_name = "bn";
                    }
                    else
                    {
                        locale_name = Manager_Configuration.user_Settings.language;
                    }
                    var locale = new Java.Util.Locale(locale_name);
                    Java.Util.Locale.Default = locale;
                    var chan = Resources.Configuration;
                    chan.SetLocale(locale);
                    Resources.UpdateConfiguration(chan, Resources.DisplayMetrics);
                }
            }
            catch (NullReferenceException ex)
            {
            }
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_FullScreenChart);
            // Colours are applied again after the layout is set: the navigation bar from
            // windowBackground, the status bar from colorPrimaryDark.
            TypedValue tv = new TypedValue();
            this.Theme.ResolveAttribute(Resource.Attribute.windowBackground, tv, true);
            Window.SetNavigationBarColor(new Android.Graphics.Color(tv.Data));
            this.Theme.ResolveAttribute(Resource.Attribute.colorPrimaryDark, tv, true);
            Window.SetStatusBarColor(new Color(new Android.Graphics.Color(tv.Data).ToArgb()));

            // The layout starts in its portrait form, so setRotation is called here only for a
            // landscape start; later changes arrive through OnConfigurationChanged.
            initView();
            if (Resources.Configuration.Orientation != Android.Content.Res.Orientation.Portrait)
            {
                setRotation();
            }
        }


        /// <summary>
        /// Reads the launch intent, sets up the header and buttons, and starts the refresh timer
        /// and the first loads. Any exception ends setup silently at that point, so later steps
        /// such as Download are skipped.
        /// </summary>
        private void initView()
        {
            try{
                mBottomSheetBehaviour = BottomSheetBehavior.From(FindViewById(Resource.Id.bottom_sheet));
                framecontroller = new FrameChartController();

                mBottomSheetBehaviour.State = BottomSheetBehavior.StateExpanded;
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this); 
                FindViewById(Resource.Id.frameclayout).Alpha = 1;
                // Both the first call and the period are 30000 ms.
                TimerCallback tm = new TimerCallback(checkNewEntry); 
                // создаем таймер
                timer = new System.Threading.Timer(tm, null, 30000, 30000);

                // Timeframe codes with no case here, including a missing extra, keep the M1 icon.
                type = Intent.GetStringExtra("timeframe");

                int id_img = Resource.Drawable.M1;
                switch (type)
                {
                    case "M15":
                        id_img = Resource.Drawable.M15;
                        break;
                    case "M30":
                        id_img = Resource.Drawable.M30;
                        break;
                    case "H1":
                        id_img = Resource.Drawable.H1;
                        break;
                    case "H4":
                        id_img = Resource.Drawable.H4;
                        break;
                    case "D1":
                        id_img = Resource.Drawable.D1;
                        break;
                    case "W1":
                        id_img = Resource.Drawable.W1;
                        break;
                }
                this.FindViewById<TextView>(Resource.Id.name_timeframe).SetCompoundDrawablesWithIntrinsicBounds(0, id_img, 0, 0);
                ((this.FindViewById<AppCompatImageView>(Resource.Id.icon_indicators_time))).SetImageResource(id_img);
                // The pair extra carries '#' encoded as %23. The displayed and flag names decode
                // it, and GetInfo encodes it again for the request.
                pair = Intent.GetStringExtra("pair");
                this.FindViewById(Resource.Id.btn_back).Click += delegate {
                    this.OnBackPressed();
                };
                formated = new FormattedValueFromSignals();


                // When no height is saved, the default is half the screen height minus 50 dp, the
                // same rule as in setRotation.
                is_bar = Intent.GetBooleanExtra("bar", false);
                height_indicators = prefs.GetInt("height_indicators", 0);
                if (height_indicators == 0)
                {
                    height_indicators = (int)((Manager_Configuration.getScreenHeight(this) - (50 * Resources.DisplayMetrics.Density + 0.5f)) / 2);
                }
                FindViewById<TextView>(Resource.Id.desc).Text = Intent.GetStringExtra("desc");
                FindViewById<TextView>(Resource.Id.title_pair).Text = Intent.GetStringExtra("desc");
                FindViewById<TextView>(Resource.Id.instrument_name).Text = pair.Replace("%23", "#");

                (int id_1, int id_2, string flag) = Manager_Configuration.SetFlag(pair.Replace("%23", "#"), "", this);
                // The second flag image comes from the flag2 extra, falling back to the symbols
                // drawable; the first comes from SetFlag.
                FindViewById<AppCompatImageView>(Resource.Id.imageflag_chart_2).SetImageResource(Intent.GetIntExtra("flag2", Resource.Drawable.symbols));
                FindViewById<AppCompatImageView>(Resource.Id.imageflag_chart_1).SetImageResource(id_1);
               
                FindViewById(Resource.Id.wallet_view).Click += delegate
                {
                    FindViewById(Resource.Id.wallet).CallOnClick();
                };
                // The wallet button first forces portrait, then does its work 200 ms later on the
                // UI thread; exceptions inside are swallowed.
                FindViewById(Resource.Id.wallet).Click += delegate
                {
                    this.RequestedOrientation = ScreenOrientation.Portrait;
                    this.FindViewById(Resource.Id.wallet).PostDelayed(() =>
                    {
                        try
                        {
                            // With fast trading on, the setting picks the target. 1, or 2 when
                            // is_euro is false, goes to the store through Utils.GoToGooglePlay. 0
                            // opens the web trader for the user's language with the stored
                            // referrer. Any other value, including 2 when is_euro is true,
                            // launches an external trading app by package name, or its store page
                            // if it is not installed. The account modal is not shown in any of
                            // these cases.
                            if (Manager_Configuration.user_Settings.fastTrading)
                            {
                                if ((Manager_Configuration.user_Settings.isTerminalfastTradingPlatform == 1 ||
                                    (Manager_Configuration.user_Settings.isTerminalfastTradingPlatform == 2 && Manager_Configuration.is_euro == false)))
                                {
                                    Utils.GoToGooglePlay(this, pair);
                                }else if (Manager_Configuration.user_Settings.isTerminalfastTradingPlatform == 0)
                                {
                                    Intent intent = new Intent(Intent.ActionView);
                                    intent.AddFlags(ActivityFlags.NewTask);

                                    intent.SetData(Android.Net.Uri.Parse("https://webtrader." + Manager_Configuration.brirara_domen + "/" + Manager_Configuration.user_Settings.language + "/login?x=" + Manager_Configuration.getReferrer(prefs)));
                                    this.StartActivity(intent);
                                }
                                else
                                {

                                    Intent launchIntent = Application.Context.PackageManager.GetLaunchIntentForPackage("net.metaquotes.metatrader");
                                    if (launchIntent != null)
                                    {
                                        launchIntent.AddFlags(ActivityFlags.NewTask);
                                        this.StartActivity(launchIntent); //null pointer check in case package name was not found
                                    }
                                    else
                                    {
                                        launchIntent = new Intent(Intent.ActionView);
                                        launchIntent.AddFlags(ActivityFlags.NewTask);
                                        launchIntent.SetData(Android.Net.Uri.Parse($"market://details?id=net.metaquotes.metatrader&referrer=utm_source%3Dapp_forex_portal"));
                                        this.StartActivity(launchIntent);
                                    }
                                }
                                return;
                            }
                            // Without fast trading, the MQuote layout is shown as a modal. Its
                            // close action drops modalAcc and hands orientation back to the
                            // sensor, undoing the forced portrait.
                            if (modalAcc == null)
                            {
                                modalAcc = new ModalOpenAccount();
                            }
                            var view = LayoutInflater.From(this).Inflate(Resource.Layout.MQuote, null);
                            createModalView(view as AndroidX.CoordinatorLayout.Widget.CoordinatorLayout, null, new Action(() =>
                            {
                                this.modalAcc = null;
                                this.RequestedOrientation = ScreenOrientation.Sensor;
                            }));
                            modalAcc.initModalView(this, view);

                        }
                        catch (Exception ex) { }
                    }, 200);
                };
                // Opens the instrument picker for a result; the chosen symbol comes back through
                // OnActivityResult.
                this.FindViewById(Resource.Id.icons).Click += delegate
                {
                    Intent intent = new Intent(this, typeof(Filters.FilterForquoteInstrument));
                    intent.PutExtra("isChart", true);
                    StartActivityForResult(intent, 0);
                    OverridePendingTransition(Resource.Animation.up_enter, 0);
                };
                // An empty no-data text keeps the chart blank while the first Download runs.
                FindViewById<CombinedChart>(Resource.Id.combinedChart).SetNoDataText("");
                Download(true, true, false);
                GetInfo(null);
                // Retry greys its background, shows its spinner and repeats the same two loads as
                // at start-up.
                this.FindViewById(Resource.Id.retry).Click += delegate
                {
                    this.FindViewById(Resource.Id.retry).Background = new ColorDrawable(Android.Graphics.Color.LightGray);
                    this.FindViewById(Resource.Id.retry_circul).Visibility = ViewStates.Visible;
                    Download(true, true, false);
                    GetInfo(null);
                };
            }
            catch(Exception ex){

            }

        }

        /// <summary>
        /// Handles a pick from the instrument filter, and only when the result carries a symbol
        /// extra. Indicators for the old pair are saved first. The timer, header, flags, indicator
        /// panels and extra line data sets are then reset before the new pair is loaded. A
        /// NullReferenceException stops the reset midway.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (data != null && data.GetStringExtra("symbol") != null)
            {
                SaveChartsIndicators();
                try
                {
                    // Disposing and recreating the timer restarts the 30-second cycle for the new
                    // pair.
                    timer.Dispose();
                    TimerCallback tm = new TimerCallback(checkNewEntry);
                    // создаем таймер
                    timer = new Timer(tm, null, 30000, 30000);
                    pair = data.GetStringExtra("symbol");
                    FindViewById<TextView>(Resource.Id.desc).Text = data.GetStringExtra("desc");
                    FindViewById<TextView>(Resource.Id.title_pair).Text = data.GetStringExtra("desc");
                    FindViewById<TextView>(Resource.Id.instrument_name).Text = pair;
                    var dataFlag = Manager_Configuration.SetFlag(pair, "", this);
                    // When SetFlag returns 0 as the second image, index instruments show the cash
                    // drawable and others the symbols drawable.
                    if (dataFlag.Item2 == 0)
                    {
                        if (data.GetBooleanExtra("isIndex", false))
                        {
                            (FindViewById<AppCompatImageView>(Resource.Id.imageflag_chart_2)).SetImageResource(Resource.Drawable.cash);
                        }
                        else
                        {
                            (FindViewById<AppCompatImageView>(Resource.Id.imageflag_chart_2)).SetImageResource(Resource.Drawable.symbols);
                        }
                    }
                    else
                    {
                        (FindViewById<AppCompatImageView>(Resource.Id.imageflag_chart_2)).SetImageResource(dataFlag.Item2);
                    }
                    (FindViewById<AppCompatImageView>(Resource.Id.imageflag_chart_1)).SetImageResource(dataFlag.Item1);

                    // Fresh indicator lists and a new GraphicController drop everything tied to
                    // the previous pair.
                    created_indicators = new List<string>();
                    graphics = new GraphicController(this, this);
                    FindViewById(Resource.Id.error).Visibility = ViewStates.Gone;
                    FindViewById(Resource.Id.frameclayout).Alpha = 1;
                    FindViewById(Resource.Id.frameclayout).Visibility = ViewStates.Visible;
                    mass_chart = new List<BarLineChartBase>();
                    LinearLayout tp = FindViewById<LinearLayout>(Resource.Id.container);
                    FindViewById(Resource.Id.notsupport_timeframe).Visibility = ViewStates.Gone;


                    // Indicator panels are removed, and their root collapses to height 0.
                    if (tp.ChildCount > 0)
                    {
                        FindViewById(Resource.Id.chart_root).LayoutParameters.Height = 0;
                        tp.RemoveAllViews();
                    }
                    var temp_dataset = ((mChart?.Data as CombinedData)?.LineData)?.DataSets;
                    // i-- and i++ cancel out, so i stays 1 and each pass removes the second data
                    // set until only the first remains. With 4 sets, three removals run.
                    for (int i = 1; temp_dataset != null && i < temp_dataset.Count; i--, i++)
                    {
                        temp_dataset.RemoveAt(i);
                    }

                    var parrent = FindViewById<LinearLayout>(Resource.Id.containerChart);
                    parrent.RemoveAllViews();

                    var collapse = FindViewById(Resource.Id.collapse_indicators);
                    collapse.Visibility = ViewStates.Gone;
                    indicatorsInfo = new Dictionary<string, IndicatorInfo>();
                    if (mChart != null)
                    {
                        mChart.Stopvelosity = true;
                    }
                    // Unlike the start-up call, the third Download argument is true here.
                    Download(true, true, true);
                    GetInfo(null);

                }
                catch (NullReferenceException ex) { }
            }

        }

        /// <summary>
        /// Listeners are attached only when type_chart has none, so repeated resumes don't attach
        /// them twice. All these clicks go to this activity's OnClick.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            if (!FindViewById(Resource.Id.type_chart).HasOnClickListeners)
            {
                this.FindViewById(Resource.Id.type_chart).SetOnClickListener(this);
                FindViewById(Resource.Id.tx_timer1).SetOnClickListener(this);
                FindViewById(Resource.Id.tx_timer2).SetOnClickListener(this);
                FindViewById(Resource.Id.custom_land_indicators).SetOnClickListener(this);
                FindViewById(Resource.Id.custom_indicators).SetOnClickListener(this);
                FindViewById(Resource.Id.custom_land_options_chart).SetOnClickListener(this);
                FindViewById(Resource.Id.custom_land_options_chart2).SetOnClickListener(this);
                FindViewById(Resource.Id.custom_favourite_mark).SetOnClickListener(this);
                FindViewById(Resource.Id.custom_figures).SetOnClickListener(this);
            }
        }

        /// <summary>
        /// Back first closes the guidelines modal if it is shown. Only otherwise does it clear
        /// HomeWindow.block_open_view_activity, force portrait and leave the activity.
        /// </summary>
        public override void OnBackPressed()
        {

            if (FindViewById<ModalLayout>(Resource.Id.guidelinesManager) != null && FindViewById<ModalLayout>(Resource.Id.guidelinesManager).isShown)
            {
                FindViewById<ModalLayout>(Resource.Id.guidelinesManager).hideModalView(180);
            }
            else
            {
                HomeWindow.block_open_view_activity = false;
                this.RequestedOrientation = ScreenOrientation.Portrait;
                base.OnBackPressed();
            }
        }
        /// <summary>
        /// GraphicController is created on first use, so this works before any instrument switch.
        /// The guidelines modal is hidden after the graphic is created.
        /// </summary>
        public void createCustomGraphic(int id)
        {
            if (graphics == null) {
                graphics = new GraphicController(this, this);
            }
            graphics.createGraphic(id);
            FindViewById<ModalLayout>(Resource.Id.guidelinesManager).hideModalView(200);
        }

        /// <summary>
        /// Loads the instrument summary and fills the market-info block. A result_info shorter than
        /// 20 characters counts as missing and is fetched again; a longer one is reused without a
        /// request. The view argument is overwritten before use.
        /// </summary>
        async void GetInfo(View view)
        {
            if (result_info == "" || result_info.Length < 20)
            {
                // While loading, the spinner inside base_market_loading is shown and the collapse
                // control hidden.
                var progress = FindViewById(Resource.Id.progress);
                if (progress != null)
                {
                    view = FindViewById(Resource.Id.base_market_loading);
                    view.FindViewById(Resource.Id.progress).Visibility = ViewStates.Visible;
                    view.FindViewById(Resource.Id.collapse_market).Visibility = ViewStates.Gone;
                }
                // The request runs on a thread-pool thread. After the await, the code continues on
                // the UI thread, where the views are touched.
                await Task.Run(() =>
                {
                    var check_internet = false;
                    MT5Request request = new MT5Request();
                    int driver_reconnect = 0;
                    // At most two attempts are made, and only the badgateaway reply is retried, so
                    // any other reply ends the loop. After two failures result_info stays
                    // badgateaway and nothing is shown.
                    while (check_internet == false && driver_reconnect < 2)
                    {
                        result_info = request.GetSyncMT5Request(this, $"https://quotes.example/get-quotes-info?_format=json&array&pair={pair.Replace("#", "%23")}", "result");
                        if (result_info != "badgateaway")
                        {
                            check_internet = true;
                        }
                        else
                        {
                            driver_reconnect++;
                        }
                    }
                });
            }
            if (result_info != "badgateaway")
            {
                try
                {
                    // The info block is found as the spinner's great-grandparent; if the spinner
                    // is gone, the method ends.
                    if (FindViewById(Resource.Id.progress) != null)
                    {
                        view = FindViewById(Resource.Id.progress).Parent.Parent.Parent as View;
                        view.FindViewById(Resource.Id.progress).Visibility = ViewStates.Gone;
                        view.FindViewById(Resource.Id.collapse_market).Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        return;
                    }
                    // Only the first element of the JSON array is read. Parse and null errors are
                    // swallowed below, leaving the text views unchanged.
                    info = JArray.Parse(result_info)[0].ToObject<ChartInfo>();

                    Android.Text.SpannableString text = null;
                    TypedValue typedValue = new TypedValue();
                    this.Theme.ResolveAttribute(Resource.Attribute.price_down, typedValue, true);
                    Color fallingColor = new Color(typedValue.Data);
                    this.Theme.ResolveAttribute(Resource.Attribute.price_up, typedValue, true);
                    Color color;
                    Color risingColor = new Color(typedValue.Data);
                    // Prices use four decimals unless the open price is above 9, then two: 1.08523
                    // shows as 1.0852 and 150.237 as 150.24.
                    string formatted_number = "{0:0.0000}";
                    if (info.rate_open.open > 9f)
                    {
                        formatted_number = "{0:0.00}";
                    }

                    string textChange24 = "";
                    string textChangePercent24 = "";
                    view.FindViewById<TextView>(Resource.Id.info_value).Text = $"{string.Format(formatted_number, info.rate_open.open)}";
                    // Non-negative changes get a + sign and the rising colour; negative ones keep
                    // their own minus and get the falling colour. The colour span covers only the
                    // percent part: a change of 0.0012 at 0.11 percent reads +0.0012  (+0.11%),
                    // and only  (+0.11%) is coloured.
                    if (info.change24h >= 0)
                    {
                        textChange24 = "+" + string.Format(formatted_number, info.change24h);
                        color = risingColor;
                        textChangePercent24 = "  (+" + info.change24h_percent + "%)";
                    }
                    else
                    {
                        textChange24 = string.Format(formatted_number, info.change24h) ?? "";
                        color = fallingColor;
                        textChangePercent24 = "  (" + info.change24h_percent + "%)";
                    }
                    text = new Android.Text.SpannableString($"{textChange24}" + $"{textChangePercent24}");
                    text.SetSpan(new Android.Text.Style.ForegroundColorSpan(color), textChange24.Length, textChange24.Length + textChangePercent24.Length, 0);
                    view.FindViewById<TextView>(Resource.Id.info_change24).TextFormatted = text;

                    // The 7-day and 30-day lines repeat the same sign, colour and span rule,
                    // reusing the text and colour variables.
                    string textChange = "";
                    string textChangePercent = "";
                    if (info.rate_7d.change >= 0)
                    {
                        textChange = "+" + string.Format(formatted_number, info.rate_7d.change);
                        color = risingColor;
                        textChangePercent = "  (+" + info.rate_7d.change_percent + "%)";
                    }
                    else
                    {
                        textChange = string.Format(formatted_number, info.rate_7d.change) ?? "";
                        color = fallingColor;
                        textChangePercent = "  (" + info.rate_7d.change_percent + "%)";
                    }
                    text = new SpannableString($"{textChange}" + $"{textChangePercent}");
                    text.SetSpan(new ForegroundColorSpan(color), textChange.Length, textChange.Length + textChangePercent.Length, 0);
                    view.FindViewById<TextView>(Resource.Id.info_7d).TextFormatted = text;

                    if (info.rate_30d.change >= 0)
                    {
                        textChange = "+" + string.Format(formatted_number, info.rate_30d.change);
                        color = risingColor;
                        textChangePercent = "  (+" + info.rate_30d.change_percent + "%)";
                    }
                    else
                    {
                        textChange = string.Format(formatted_number, info.rate_30d.change) ?? "";
                        color = fallingColor;
                        textChangePercent = "  (" + info.rate_30d.change_percent + "%)";
                    }
                    text = new SpannableString($"{textChange}" + $"{textChangePercent}");
                    text.SetSpan(new ForegroundColorSpan(color), textChange.Length, textChange.Length + textChangePercent.Length, 0);
                    view.FindViewById<TextView>(Resource.Id.info_30d).TextFormatted = text;

                    // The 52-week range and the day range are shown as min - max in the same price
                    // format.
                    view.FindViewById<TextView>(Resource.Id.info_52minmax).Text = $"{string.Format(formatted_number, info.minmax_52w.min)}" + " - " + $"{string.Format(formatted_number, info.minmax_52w.max)}";
                    view.FindViewById<TextView>(Resource.Id.info_day).Text = $"{string.Format(formatted_number, info.minmax.min)}" + " - " + $"{string.Format(formatted_number, info.minmax.max)}";

                }
                catch (Newtonsoft.Json.JsonException ex) { 
                }
                catch(NullReferenceException ex) { }
            }
        }
    }
}
