/*
 * Shows an online chart for one instrument in a WebView, under a header with the instrument's
 * flag, category image and label, plus buttons to pick another instrument or to go and trade.
 * OnCreate chooses the theme, wires the buttons, fills the header from the "pair" extra and starts
 * initWebView, which loads a chart URL built from pair, language, theme, timeframe and chart type.
 * The page reports events as console messages; ready messages restore saved drawings, and update
 * messages trigger a save whose result reaches OnReceiveValue and is stored per pair.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.Net.Http;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Miratro.ImageLoaderLib;
using bridarex.Filters;
using bridarex.OpenAcc;
using bridarex.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using static bridarex.HomeWindow;

namespace bridarex {
    /// <summary>
    /// Because orientation and screen size changes are declared here, Android does not recreate the
    /// activity on rotation. It calls OnConfigurationChanged instead, so the loaded WebView keeps
    /// its page and state.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.Keyboard, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class ChartViewActivity : AppCompatActivity, IValueCallback {

         WebView webView;
         ModalOpenAccount modalAcc;
         /// <summary>
         /// Chart type sent in the URL. initWebView replaces it with the saved "typeChart"
         /// preference, which falls back to "2".
         /// </summary>
         string type = "2";
         /// <summary>
         /// Current instrument. It is replaced from the intent in OnCreate and from the picker
         /// result in OnActivityResult. It is also the prefix of the preference key under which
         /// chart objects are saved.
         /// </summary>
         string pair ="EURUSD";
         string timeframe = "EURUSD";
         static bool isFirstOpen;

        public ChartViewActivity() {
        }

        public override void OnConfigurationChanged(Configuration newConfig) {
            base.OnConfigurationChanged(newConfig);

            setRotation();
        }

        /// <summary>
        /// In portrait the chart WebView and the timeFrameReload view are shown and chart_center is
        /// hidden; landscape swaps them.
        /// </summary>
        void setRotation() {

            if(Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait) {
                FindViewById(Resource.Id.chart_center).Visibility = ViewStates.Gone;
                FindViewById(Resource.Id.chart_web_view).Visibility = ViewStates.Visible;
                FindViewById(Resource.Id.timeFrameReload).Visibility = ViewStates.Visible;
            } else {
                FindViewById(Resource.Id.chart_center).Visibility = ViewStates.Visible;
                FindViewById(Resource.Id.chart_web_view).Visibility = ViewStates.Gone;
                FindViewById(Resource.Id.timeFrameReload).Visibility = ViewStates.Gone;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            // A user theme other than AppTheme is mapped rather than applied directly:
            // themeDarkBlue gives themeLight, and any other value gives themeDark.
            if(Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme) {
                if(Manager_Configuration.user_Settings.tema == Resource.Style.themeDarkBlue) {
                    SetTheme(Resource.Style.themeLight);
                } else {
                    SetTheme(Resource.Style.themeDark);
                }

            }

            SetContentView(Resource.Layout.chart_layout);

            // Status and navigation bars both take the resolved colorPrimary of the theme just
            // set.
            TypedValue typedValue = new TypedValue();
            Theme.ResolveAttribute(Resource.Attribute.colorPrimary, typedValue, true);
            Color color=new Color(typedValue.Data);
            Window.SetNavigationBarColor(color);
           
            TypedValue typedValue2 = new TypedValue();
            Theme.ResolveAttribute(Resource.Attribute.colorPrimary, typedValue2, true);
            Color color2 = new Color(typedValue2.Data);
            Window.SetStatusBarColor(color2);
            // Opens the instrument picker with isChart set. Its answer comes back to
            // OnActivityResult with request code 0.
            FindViewById(Resource.Id.sleza).Click += delegate {
                Intent intent = new Intent(this, typeof(bridarex.Filters.FilterForquoteInstrument));
                intent.PutExtra("isChart", true);
                StartActivityForResult(intent, 0);
                OverridePendingTransition(Resource.Animation.slide_up, 0);
            };

            FindViewById(Resource.Id.go_to_trade_button).Click += delegate {
                // Orientation is locked to portrait first, and the work is posted 200 ms later.
                // Each path then returns to Sensor orientation: right after launching an external
                // target, or through the modal's end callback.
                RequestedOrientation = ScreenOrientation.Portrait;
                FindViewById(Resource.Id.go_to_trade_button).PostDelayed(() => {
                    try {
                        if(Manager_Configuration.user_Settings.fastTrading) {
                            // With fast trading on, platform 1, or platform 2 outside the euro
                            // flag, sends the user to Google Play. Platform 0 opens the web trader
                            // in a browser. Any other case launches the MetaTrader app, or its
                            // store page if it is not installed.
                            if(Manager_Configuration.user_Settings.isTerminalfastTradingPlatform == 1 || (Manager_Configuration.user_Settings.isTerminalfastTradingPlatform == 2 && !Manager_Configuration.is_euro)) {
                                Utils.GoToGooglePlay(this, "");
                            } else if(Manager_Configuration.user_Settings.isTerminalfastTradingPlatform == 0) {
                                Intent launchIntent = new Intent(Intent.ActionView);
                                launchIntent.AddFlags(ActivityFlags.NewTask);
                                var sharedPref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
                                // The web trader URL carries the domain, the UI language and the
                                // referrer read from default shared preferences as the x query
                                // parameter.
                                launchIntent.SetData(Android.Net.Uri.Parse("https://webtrader." + Manager_Configuration.brirara_domen + "/" + Manager_Configuration.user_Settings.language + "/login?x=" + Manager_Configuration.getReferrer(sharedPref)));
                                StartActivity(launchIntent);
                            } else {
                                Intent launchIntent = Android.App.Application.Context.PackageManager.GetLaunchIntentForPackage("net.metaquotes.metatrader");
                                if(launchIntent != null) {
                                    launchIntent.AddFlags(ActivityFlags.NewTask);
                                    StartActivity(launchIntent);
                                } else {
                                    Intent i = new Intent("android.intent.action.VIEW");
                                    i.AddFlags(ActivityFlags.NewTask);
                                    i.SetData(Android.Net.Uri.Parse("market://details?id=net.metaquotes.metatrader&referrer=utm_source%3Dapp_forex_portal"));
                                    StartActivity(i);
                                }

                            }
                            RequestedOrientation = ScreenOrientation.Sensor;
                        } else {
                            // Without fast trading, an open-account modal is shown. The instance
                            // is reused until the modal's end callback clears it, so repeated taps
                            // while it is open do not create a new one.
                            if(modalAcc == null)
                                modalAcc = new ModalOpenAccount();
                            View view = LayoutInflater.From(this).Inflate(Resource.Layout.fragment_open_acc, null);
                            createModalView(view as AndroidX.CoordinatorLayout.Widget.CoordinatorLayout, null, () => {
                                modalAcc = null;
                                RequestedOrientation = ScreenOrientation.Sensor;
                            });
                            modalAcc.initModalView(this, view);
                        }
                    } catch(System.Exception) {

                    }

                }, 200);
            };
            // The extra may carry '#' encoded as "%23". It stays encoded in pair for the chart URL
            // and preference keys, and is decoded only for the SetFlag lookup.
            pair = Intent.GetStringExtra("pair");

            (int imageResourceId, int flagresourceId, string labelText) = Manager_Configuration.SetFlag(pair.Replace("%23", "#"), "", this);
            // SetFlag's flag id: 0 means no specific flag, so the generic ic_flag is shown. -1
            // means no flag image; the flag frame is narrowed to a square by setting its width to
            // its height. Any other value is a drawable resource.
            if(flagresourceId == 0) {
                FindViewById<AppCompatImageView>(Resource.Id.flag).SetImageResource(Resource.Drawable.ic_flag);
            } else if(flagresourceId == -1) {
                var minlayoutParams = FindViewById(Resource.Id.frame_flags).LayoutParameters;
                minlayoutParams.Width = minlayoutParams.Height;
                FindViewById(Resource.Id.frame_flags).LayoutParameters = minlayoutParams;
            } else {
                FindViewById<AppCompatImageView>(Resource.Id.flag).SetImageResource(flagresourceId);
            }

            FindViewById<TextView>(Resource.Id.textContentView).Text = labelText;
            FindViewById<AppCompatImageView>(Resource.Id.cat_bm).SetImageResource(imageResourceId);

            initWebView();
        }

        /// <summary>
        /// async void, so it runs on after OnCreate returns. Each await sleeps on a pool thread and
        /// resumes on the UI thread, so the WebView is only touched from the UI thread.
        /// </summary>
        async void initWebView() {
            await Task.Run(() => {
                System.Threading.Thread.Sleep(200);
            });
            webView = FindViewById<WebView>(Resource.Id.chart_web_view);
            webView.SetWebViewClient(new myWebClient(this));
            webView.SetLayerType(LayerType.Hardware, null);
            webView.Settings.JavaScriptEnabled = true;
            webView.Settings.JavaScriptCanOpenWindowsAutomatically = true;
            webView.SetWebChromeClient(new webClient(this));

            FindViewById(Resource.Id.close_web_chart).Click += delegate {
                OnBackPressed();
            };

            // Hardware layer on API 19 and later, software below.
            if((int)Android.OS.Build.VERSION.SdkInt >= 19) {  //19 = kitcat
                webView.SetLayerType(LayerType.Hardware, null);
            } else {
                webView.SetLayerType(LayerType.Software, null);
            }

            webView.SetWebChromeClient(new webClient(this));
            // Chart theme string: themeLight gives "light", themeDark gives "dark", and any other
            // theme gives "ifxbit".
            string style = "ifxbit";
            if(Manager_Configuration.user_Settings.tema == Resource.Style.themeLight) {
                style = "light";
            } else if(Manager_Configuration.user_Settings.tema == Resource.Style.themeDark) {
                style = "dark";
            }
            var sharedPref= AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
            // Timeframe and type saved by the console-message handler take precedence over the
            // intent's timeframe. The last chart settings therefore survive reopening.
            timeframe = sharedPref.GetString("timeframeChart", Intent.GetStringExtra("timeframe"));
            type = sharedPref.GetString("typeChart", "2");
            webView.RequestLayout();
            await Task.Run(() => {
                System.Threading.Thread.Sleep(100);
            });
            webView.LoadUrl("https://lightcharts.ifxdb.com/?symbol=" + pair + "&language=" + Manager_Configuration.user_Settings.language + "&timeframe=" + timeframe + "&type=" + type + "&theme=" + style + "&account_type=standard&server=usa&ready_stream=1&company_label=0&symbol_info=0&controls_panel=0&localstorage=0&fullchart_button=0&screenshot_button=0&symbol_button=0&settings_button=1&shrink_corners=1");
        }

        /// <summary>
        /// Delegates to the ModalLayout in this activity's layout; action and actionOnEnd are
        /// passed through unchanged.
        /// </summary>
        public void createModalView(AndroidX.CoordinatorLayout.Widget.CoordinatorLayout view, Action<int> action = null, Action actionOnEnd = null) {
            FindViewById<ModalLayout>(Resource.Id.modalLayot).createModalView(view, action, actionOnEnd);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) {
            base.OnActivityResult(requestCode, resultCode, data);
            // Runs only when the picker returned a "symbol" extra; cancelling without data leaves
            // the chart unchanged.
            if(data != null && data.GetStringExtra("symbol") != null) {
                pair = data.GetStringExtra("symbol");
                // Drawings and studies of the previous instrument are cleared before the quote is
                // switched in the page, without reloading the URL. Both scripts report their
                // result to OnReceiveValue.
                string scriptString = "chartApiObject.funcClearAllDrawObjectsAndStudies();";
                webView.EvaluateJavascript(scriptString, this);
                scriptString = "chartApiObject.funcChangeQuote('" + pair + "');";
                webView.EvaluateJavascript(scriptString, this);

                (int imageResourceId, int flagresourceId, string labelText) = Manager_Configuration.SetFlag(pair, "", this);
                FindViewById<TextView>(Resource.Id.textContentView).Text = labelText;

                // The frame width is reset to logo_quote_size before the flag is evaluated. This
                // undoes any squaring from a previous -1 result, and the new result then decides
                // again.
                var minlayoutParams = FindViewById(Resource.Id.frame_flags).LayoutParameters;
                minlayoutParams.Width = (int)Resources.GetDimension(Resource.Dimension.logo_quote_size);
                FindViewById(Resource.Id.frame_flags).LayoutParameters = minlayoutParams;
                if(flagresourceId == 0) {
                    FindViewById<AppCompatImageView>(Resource.Id.flag).SetImageResource(Resource.Drawable.ic_flag);
                } else if(flagresourceId == -1) {
                    minlayoutParams = FindViewById(Resource.Id.frame_flags).LayoutParameters;
                    minlayoutParams.Width = minlayoutParams.Height;
                    FindViewById(Resource.Id.frame_flags).LayoutParameters = minlayoutParams;
                } else {
                    FindViewById<AppCompatImageView>(Resource.Id.flag).SetImageResource(flagresourceId);
                }
                FindViewById<AppCompatImageView>(Resource.Id.cat_bm).SetImageResource(imageResourceId);
                // Re-encodes '#' as "%23", so the preference keys built from pair match the form
                // used when the pair came from the intent.
                pair = pair.Replace("#", "%23");
            }
        }

        /// <summary>
        /// Receives the result of every EvaluateJavascript call made with this activity as
        /// callback. Only strings longer than 20 characters are saved, so short results of the
        /// clear and change calls, such as "null", never overwrite the saved chart objects.
        /// </summary>
        public void OnReceiveValue(Java.Lang.Object value) {
            if(value.ToString().Length > 20) {
                var editor = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                editor.PutString(pair + "allobject", value.ToString());
                editor.Apply();
            }
        }

        /// <summary>
        /// Makes the WebView fully opaque once a page finishes loading, and cancels the load on any
        /// SSL certificate error.
        /// </summary>
        private class myWebClient : WebViewClient {

             ChartViewActivity chartViewActivity;
            public myWebClient(ChartViewActivity chartViewActivity) {
                this.chartViewActivity = chartViewActivity;
            }

            public override void OnPageFinished(WebView view, string url) {
                base.OnPageFinished(view, url);
                view.Alpha = 1;
            }

            public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error) {
                handler.Cancel();
            }
        }

        private class webClient : WebChromeClient {
            ChartViewActivity chartViewActivity;
            public webClient(ChartViewActivity chartViewActivity) {
                this.chartViewActivity = chartViewActivity;
            }

            /// <summary>
            /// The chart page signals its state through console.log messages; each message is
            /// matched by its full text.
            /// </summary>
            public override bool OnConsoleMessage(ConsoleMessage consoleMessage) {

                switch(consoleMessage.Message()) {
                    case "chart_ready":
                    case "symbol_ready": {
                        string tool = chartViewActivity.pair;
                        var sharedPref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(chartViewActivity);
                        // Saved objects for the current pair are read from the key written by
                        // OnReceiveValue; an empty default means nothing was saved.
                        string PrefJS = sharedPref.GetString(tool + "allobject", "");
                        chartViewActivity.FindViewById(Resource.Id.progressBarWebView).Visibility = ViewStates.Gone;
                        // Patterns are cleared on every ready message. Saved objects are then
                        // loaded only when the stored string is longer than 5 characters, so empty
                        // or trivial values are skipped.
                        chartViewActivity.webView.EvaluateJavascript("chartApiObject.funcClearAllPatterns();", chartViewActivity);
                        if(PrefJS.Length > 5) {
                            chartViewActivity.webView.EvaluateJavascript("chartApiObject.funcLoadChartObjectsInfo(" + PrefJS + ");", chartViewActivity);
                        }
                    }

                    break;
                    case "indicators_updated":
                    case "objects_updated":
                    case "patterns_updated": {
                        // Any change to indicators, objects or patterns asks the page to serialize
                        // its chart objects. The result reaches OnReceiveValue and is stored per
                        // pair.
                        chartViewActivity.webView.EvaluateJavascript("chartApiObject.funcSaveChartObjectsInfo();", chartViewActivity);
                    }

                    break;
                    default: {
                        // Other messages mentioning timeframe are parsed as JSON with timeframe
                        // and type fields; a message that does not have that form is ignored.
                        if(consoleMessage.Message().Contains("timeframe")) {
                            try {
                                var editor = PreferenceManager.GetDefaultSharedPreferences(chartViewActivity).Edit();
                                var item = JObject.Parse(consoleMessage.Message());
                                editor.PutString("timeframeChart", item["timeframe"].ToString());
                                editor.PutString("typeChart", item["type"].ToString());
                                editor.Apply();
                            } catch(System.Exception) {

                            }
                        }
                    }

                    break;
                }

                // The base handler's return value is passed on, so the message is not marked as
                // consumed.
                return base.OnConsoleMessage(consoleMessage);
            }
        }

    }

}
