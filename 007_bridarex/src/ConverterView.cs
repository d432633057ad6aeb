/*
 * Converts an amount typed by the user from one chosen currency (p1) to another (p2), and also
 * shows what that amount is worth in USD, EUR, RUR and BTC. On start, initView wires the handlers
 * and runs GetPairs on a background task. GetPairs fetches bid quotes through MT5Request, derives
 * per-unit multipliers into the koef fields and bitc, and then writes the results to the views via
 * RunOnUiThread. Picking a currency opens FilterForConverter for a result; OnActivityResult maps
 * the returned index onto a fixed currency table and fetches again. The request field and the
 * shared HomeWindow.block_open_view_activity flag together keep the picker from opening while a
 * load or another view is in progress.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Hardware.Camera2;
using Android.Icu.Text;
using Android.Net;
using Android.Net.Wifi;
using Android.OS;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Firebase.Analytics;
using Firebase.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.Json;
using static Android.Graphics.ImageDecoder;

namespace bridarex
{
    /// <summary>
    /// SingleTask keeps a single instance of this activity in its task. Listing orientation, screen
    /// size and keyboard changes means Android delivers those changes to the running activity
    /// instead of recreating it, so the loaded multipliers and the chosen pair survive a rotation.
    /// </summary>
    [Activity(LaunchMode = LaunchMode.SingleTask, Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.Keyboard)]
    public class ConverterView : SwipeDismissBaseActivity
    {

        /// <summary>
        /// Set to a new MT5Request at the start of GetPairs and cleared only at the end of its UI
        /// update; both picker click handlers refuse to open while it is non-null.
        /// </summary>
        MT5Request request;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // When the user's setting is the dark style, the theme from the Activity attribute is
            // kept; otherwise the setting is applied here, before base.OnCreate and
            // SetContentView, so that the inflated layout uses it.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.style_dark_theme)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.pnl_CoinConvertersV11);
            // initView is async void, so it returns to OnCreate at its first await and the quotes
            // load while creation finishes.
            initView();
            try
            {
                // Enables swipe-to-dismiss on the root view; a NullReferenceException from this
                // call is ignored so that creation still completes.
                ChangeSwipeControl(true, FindViewById(Resource.Id.root));
            }
            catch (NullReferenceException) { }
        }
        /// <summary>
        /// Returns Ok with an empty intent, clears the shared open-view flag so another view can be
        /// opened, turns swipe handling off and finishes the activity.
        /// </summary>
        public override void CloseActivity()
        {
            Intent intent = new Intent();
            SetResult(Result.Ok, intent);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false);
            Finish();
        }
        /// <summary>
        /// Back goes through CloseActivity, so the result and the shared flag are handled the same
        /// way as a swipe close.
        /// </summary>
        public override void OnBackPressed()
        {
            CloseActivity();
        }
        /// <summary>
        /// Fills the fixed labels and rows, attaches every handler, then awaits the first GetPairs
        /// run. A Java IllegalStateException raised anywhere in this setup is swallowed.
        /// </summary>
        async private void initView()
        {
            try
            {
                // Localised currency names; index 5 is used for EUR, 15 for RUR and 18 for USD,
                // matching the entries these currencies get in the table in OnActivityResult.
                var desc = Resources.GetStringArray(Resource.Array.Currency);
                // Retry after a failed load: restores the loader and converter panels, hides the
                // failure panel, and reruns GetPairs on a thread-pool thread.
                this.FindViewById(Resource.Id.btn_fail_action).Click += (s, e) =>
                {
                    FindViewById(Resource.Id.pgr_loader).Visibility = ViewStates.Visible;
                    FindViewById(Resource.Id.pnl_swipe_drag_container).Visibility = ViewStates.Visible;
                    FindViewById(Resource.Id.s_all_pnl).Visibility = ViewStates.Visible;
                    FindViewById(Resource.Id.pnl_fiat_leftMargin).Visibility = ViewStates.Visible;
                    FindViewById(Resource.Id.fail_connection).Visibility = ViewStates.Gone;
                    Task.Run(() =>
                    {
                        GetPairs();
                    });
                };
                // Shows the starting pair EUR to USD, which matches the defaults of p1 and p2.
                FindViewById<AppCompatImageView>(Resource.Id.img_first).SetImageResource(Resource.Drawable.flag_EUR);
                FindViewById<AppCompatImageView>(Resource.Id.img_second).SetImageResource(Resource.Drawable.flag_USD);
                FindViewById<TextView>(Resource.Id.txt_label_current).Text = desc[5];
                FindViewById<TextView>(Resource.Id.txt_label_convert).Text = desc[18];

                ((View)FindViewById<TextView>(Resource.Id.txt_label_convert)).PostDelayed(() =>
                {
                    // Clears the shared open-view flag 200 ms after setup, allowing views to be
                    // opened again.
                    HomeWindow.block_open_view_activity = false;
                }, 200);

                // Four fixed rows always show USD, EUR, RUR and BTC, whatever pair is chosen.
                // Their values are later filled from koefusd, koefeur, koefrur and bitc.
                var p = FindViewById(Resource.Id.fiat_USD);
                p.FindViewById<TextView>(Resource.Id.txt_pair).Text = "USD";
                p.FindViewById<AppCompatImageView>(Resource.Id.img_flag).SetImageResource(Resource.Drawable.flag_USD);
                p.FindViewById<TextView>(Resource.Id.txt_desc).Text = desc[18];
                p = FindViewById(Resource.Id.fiat_EUR);
                p.FindViewById<TextView>(Resource.Id.txt_pair).Text = "EUR";
                p.FindViewById<AppCompatImageView>(Resource.Id.img_flag).SetImageResource(Resource.Drawable.flag_EUR);
                p.FindViewById<TextView>(Resource.Id.txt_desc).Text = desc[5];
                p = FindViewById(Resource.Id.fiat_RUR);
                p.FindViewById<TextView>(Resource.Id.txt_pair).Text = "RUR";
                p.FindViewById<AppCompatImageView>(Resource.Id.img_flag).SetImageResource(Resource.Drawable.flag_RUR);
                p.FindViewById<TextView>(Resource.Id.txt_desc).Text = desc[15];
                p = FindViewById(Resource.Id.fiat_BTC);
                p.FindViewById<TextView>(Resource.Id.txt_pair).Text = "BTC";
                p.FindViewById<AppCompatImageView>(Resource.Id.img_flag).SetImageResource(Resource.Drawable.flag_BTC);
                p.FindViewById<TextView>(Resource.Id.txt_desc).Text = "Bitcoin";

                // pnl_change picks the first currency, and the swipe container picks the second.
                FindViewById(Resource.Id.pnl_change).Click += FragmentKonverter_Click1;
                FindViewById(Resource.Id.pnl_swipe_drag_container).Click += FragmentKonverter_Click2;
                // Recomputes every output from the cached multipliers without any network call.
                // For example, typing 10 with koefmain 1.08 shows 10.8 through getFormatString. If
                // the text does not parse (for example when it is empty), only the main output is
                // cleared and the four rows keep their last values.
                FindViewById<EditText>(Resource.Id.edt_val).TextChanged += (ex, t) =>
                {
                    try
                    {
                        double d = double.Parse(((EditText)ex).Text);
                        FindViewById<TextView>(Resource.Id.txt_output1).Text = Manager_Configuration.getFormatString(d * koefmain);
                        this.FindViewById(Resource.Id.fiat_USD).FindViewById<TextView>(Resource.Id.txt_value).Text = Manager_Configuration.getFormatString(d * koefusd);
                        this.FindViewById(Resource.Id.fiat_EUR).FindViewById<TextView>(Resource.Id.txt_value).Text = Manager_Configuration.getFormatString(d * koefeur);
                        this.FindViewById(Resource.Id.fiat_RUR).FindViewById<TextView>(Resource.Id.txt_value).Text = Manager_Configuration.getFormatString(d * koefrur);
                        this.FindViewById(Resource.Id.fiat_BTC).FindViewById<TextView>(Resource.Id.txt_value).Text = Manager_Configuration.getFormatString(d * bitc);
                    }
                    catch (FormatException)
                    {
                        FindViewById<TextView>(Resource.Id.txt_output1).Text = "";
                    }
                };
                // Resets the amount to 1; setting Text raises TextChanged, which recomputes the
                // outputs.
                FindViewById(Resource.Id.imgOne).Click += (ex, t) =>
                {
                    FindViewById<EditText>(Resource.Id.edt_val).Text = "1";
                };
                // Swap button: exchanges the two labels, the symbol texts, the flag drawables and
                // p1 with p2, then fetches quotes again for the reversed pair.
                FindViewById(Resource.Id.pnl_fiat_leftMargin).Click += (ex, t) =>
                {
                    var t11 = FindViewById<TextView>(Resource.Id.txt_pair_first);
                    var t21 = FindViewById<TextView>(Resource.Id.txt_pair_second);
                    var d1 = FindViewById<TextView>(Resource.Id.txt_label_current).Text;
                    FindViewById<TextView>(Resource.Id.txt_label_current).Text = FindViewById<TextView>(Resource.Id.txt_label_convert).Text;
                    FindViewById<TextView>(Resource.Id.txt_label_convert).Text = d1;

                    var d2 = t11.Text;
                    t11.Text = t21.Text;
                    t21.Text = d2;

                    var dr = FindViewById<AppCompatImageView>(Resource.Id.img_first).Drawable;
                    FindViewById<AppCompatImageView>(Resource.Id.img_first).SetImageDrawable(FindViewById<AppCompatImageView>(Resource.Id.img_second).Drawable);
                    FindViewById<AppCompatImageView>(Resource.Id.img_second).SetImageDrawable(dr);

                    var s = p1;
                    p1 = p2;
                    p2 = s;
                    Task.Run(() =>
                    {
                        GetPairs();
                    });
                };
                // The first load runs off the UI thread; GetPairs itself posts its view changes
                // back with RunOnUiThread.
                await Task.Run(() =>
                {
                    GetPairs();
                });
            }
            catch (Java.Lang.IllegalStateException) { }
        }
        /// <summary>
        /// Handles the picker's result. An extra named "first" or "second" carries an index into
        /// cons_kon, and that index is used as given.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, [Android.Runtime.GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (data != null)
            {
                var desc = Resources.GetStringArray(Resource.Array.Currency);
                // Index 0 is BTC; each entry k from 1 to 20 takes its description from desc[k-1],
                // so the array has 21 entries ordered to match the picker.
                var cons_kon = new Konverter[]{
                    new Konverter {symbol = "BTC",id_flag=Resource.Drawable.flag_BTC,desc = "Bitcoin"
                                },
                    new Konverter {symbol = "AUD",id_flag=Resource.Drawable.flag_AUD,desc = desc[0]
                                },
                    new Konverter {symbol = "CAD",id_flag=Resource.Drawable.flag_CAD,desc = desc[1]
                                },
                    new Konverter {symbol = "CHF",id_flag=Resource.Drawable.flag_CHF,desc = desc[2]
                                },
                    new Konverter {symbol = "CZK",id_flag=Resource.Drawable.flag_CZK,desc = desc[3]
                                },
                    new Konverter {symbol = "DKK",id_flag=Resource.Drawable.flag_DKK,desc = desc[4]
                                },
                    new Konverter {symbol = "EUR",id_flag=Resource.Drawable.flag_EUR,desc = desc[5]
                                },
                    new Konverter {symbol = "GBP",id_flag=Resource.Drawable.flag_GBP,desc = desc[6]
                                },
                    new Konverter {symbol = "HKD",id_flag=Resource.Drawable.flag_HKD,desc = desc[7]
                                },
                    new Konverter {symbol = "HUF",id_flag=Resource.Drawable.flag_HUF,desc = desc[8]
                                },
                    new Konverter {symbol = "INR",id_flag=Resource.Drawable.flag_INR,desc = desc[9]
                                },
                    new Konverter {symbol = "JPY",id_flag=Resource.Drawable.flag_JPY,desc = desc[10]
                                },
                    new Konverter {symbol = "MXN",id_flag=Resource.Drawable.flag_MXN,desc = desc[11]
                                },
                    new Konverter {symbol = "NOK",id_flag=Resource.Drawable.flag_NOK,desc = desc[12]
                                },
                    new Konverter {symbol = "NZD",id_flag=Resource.Drawable.flag_NZD,desc = desc[13]
                                },
                    new Konverter {symbol = "PLN",id_flag=Resource.Drawable.flag_PLN,desc = desc[14]
                                },
                    new Konverter {symbol = "RUR",id_flag=Resource.Drawable.flag_RUR,desc = desc[15]
                                },
                    new Konverter {symbol = "SEK",id_flag=Resource.Drawable.flag_SEK,desc = desc[16]
                                },
                    new Konverter {symbol = "SGD",id_flag=Resource.Drawable.flag_SGD,desc = desc[17]
                                },
                    new Konverter {symbol = "USD",id_flag=Resource.Drawable.flag_USD,desc = desc[18]
                                },
                    new Konverter {symbol = "ZAR",id_flag=Resource.Drawable.flag_ZAR,desc = desc[19]
                                } };
                try
                {
                    // -1 marks a missing extra. When "first" is absent, the result is treated as a
                    // choice for the second side.
                    if (data.GetIntExtra("first", -1) != -1)
                    {
                        // Picking the currency already shown does nothing. An index outside the
                        // table throws IndexOutOfRangeException, which is caught below after the
                        // position field has been updated but before any view changes.
                        if (data.GetIntExtra("first", -1) != positionFirst)
                        {
                            positionFirst = data.GetIntExtra("first", -1);
                            Konverter konverter = cons_kon[positionFirst];
                            FindViewById<AppCompatImageView>(Resource.Id.img_first).SetImageResource(konverter.id_flag);
                            FindViewById<TextView>(Resource.Id.txt_pair_first).Text = konverter.symbol;
                            FindViewById<TextView>(Resource.Id.txt_label_current).Text = konverter.desc;
                            p1 = konverter.symbol;
                        }
                    }
                    else
                    {
                        if (data.GetIntExtra("second", -1) != positionSecond)
                        {
                            positionSecond = data.GetIntExtra("second", -1);
                            Konverter konverter1 = cons_kon[positionSecond];
                            FindViewById<AppCompatImageView>(Resource.Id.img_second).SetImageResource(konverter1.id_flag);
                            FindViewById<TextView>(Resource.Id.txt_pair_second).Text = konverter1.symbol;
                            FindViewById<TextView>(Resource.Id.txt_label_convert).Text = konverter1.desc;
                            p2 = konverter1.symbol;
                        }
                    }
                    // When both sides are the same currency, the output mirrors the input, the
                    // four rows are blanked, and no quotes are fetched.
                    if (p1 == p2)
                    {
                        FindViewById<TextView>(Resource.Id.txt_output1).Text = FindViewById<EditText>(Resource.Id.edt_val).Text;
                        FindViewById(Resource.Id.fiat_USD).FindViewById<TextView>(Resource.Id.txt_value).Text = "";
                        FindViewById(Resource.Id.fiat_EUR).FindViewById<TextView>(Resource.Id.txt_value).Text = "";
                        FindViewById(Resource.Id.fiat_RUR).FindViewById<TextView>(Resource.Id.txt_value).Text = "";
                        FindViewById(Resource.Id.fiat_BTC).FindViewById<TextView>(Resource.Id.txt_value).Text = "";
                    }
                    else
                    {

                        // Otherwise the quotes for the new pair are loaded on a background thread.
                        await Task.Run(() =>
                        {
                            GetPairs();
                        });
                    }
                }
                catch (IndexOutOfRangeException) { }

            }
        }
        /// <summary>
        /// p1 and p2 are the upper-case symbols used both in the quote query and in the branch
        /// selection in GetPairs.
        /// </summary>
        string p1 = "EUR";
        string p2 = "USD";
        /// <summary>
        /// Picker positions for each side; each is sent to FilterForConverter plus one and compared
        /// against the index that comes back.
        /// </summary>
        int positionFirst = 5;
        int positionSecond = 18;
        /// <summary>
        /// Opens the picker for the first currency only when no load is running and no other view
        /// is being opened. The shared flag is set first so that a second tap cannot open another
        /// copy; request code 11 returns through OnActivityResult.
        /// </summary>
        private void FragmentKonverter_Click1(object sender, EventArgs e)
        {


            if (request == null && !HomeWindow.block_open_view_activity)
            {
                HomeWindow.block_open_view_activity = true;
                Intent intent = new Intent(this, typeof(FilterForConverter));
                intent.PutExtra("first", positionFirst + 1);
                StartActivityForResult(intent, 11);
                OverridePendingTransition(Resource.Animation.enter_fragment, 0);
            }

        }
        /// <summary>
        /// Same as the first-side handler, but sends the second position under the "second" key.
        /// </summary>
        private void FragmentKonverter_Click2(object sender, EventArgs e)
        {


            if (request == null && !HomeWindow.block_open_view_activity)
            {
                HomeWindow.block_open_view_activity = true;
                Intent intent = new Intent(this, typeof(FilterForConverter));
                intent.PutExtra("second", positionSecond + 1);
                StartActivityForResult(intent, 11);
                OverridePendingTransition(Resource.Animation.enter_fragment, 0);
            }

        }
        /// <summary>
        /// Exit condition of the loading loop in GetPairs.
        /// </summary>
        bool isloaded;
        /// <summary>
        /// Multipliers from one unit of p1: koefmain converts to p2, the others to USD, EUR, RUR
        /// and BTC. For example, with p1 EUR and an EURUSD bid of 1.08, koefusd is 1.08, so 10 EUR
        /// shows 10.8 in the USD row.
        /// </summary>
        double koefmain, koefusd, koefeur, koefrur, bitc;
        /// <summary>
        /// Called from Task.Run, so the network request blocks only a pool thread; every view write
        /// is posted with RunOnUiThread. It fetches one set of quotes, fills the multiplier fields,
        /// and then refreshes the outputs from the current amount.
        /// </summary>
        public void GetPairs()
        {
            request = new MT5Request();
            isloaded = false;

            try
            {
                /* Цикл для ожидания загрузки 
                 * фйла, так как он без анимации
                 */
                try
                {
                    // Every path through the body either sets isloaded or leaves by an exception
                    // or a return, so the body runs once per call.
                    while (!isloaded)
                    {
                        // Asks for symbol and bid of USD against p1 and p2, EURUSD, EURRUR, the
                        // bitcoin quote (%23 is the URL encoding of '#', matching the "#Bitcoin"
                        // symbol checked below) and EUR against p1 and p2. The whole query is
                        // lowercased.
                        string res1 = request.GetSyncMT5Request(this, ("https://quotes.example/api/quotesTick?f=symbol,bid&q=usd" +
                                                                        p1 + ",usd" + p2 + ",eurusd,eurrur,%23bitcoin," + 
                                                                        "eur"+p1+",eur"+p2
                                                                        ).ToLower(), "");
                        /* Обработка ответа */
                        try
                        {
                            // These two sentinel strings mean the request failed; any other
                            // response is parsed as a JSON array.
                            if (res1 != "badgateaway" && res1 != "nointernet")
                            {
                                // A previous attempt left the failure panel showing, so the
                                // converter panels are restored before the results are used.
                                if (FindViewById(Resource.Id.fail_connection).Visibility == ViewStates.Visible)
                                {
                                    RunOnUiThread(() =>
                                    {
                                        FindViewById(Resource.Id.pgr_loader).Visibility = ViewStates.Visible;
                                        FindViewById(Resource.Id.pnl_swipe_drag_container).Visibility = ViewStates.Visible;
                                        FindViewById(Resource.Id.s_all_pnl).Visibility = ViewStates.Visible;
                                        FindViewById(Resource.Id.pnl_fiat_leftMargin).Visibility = ViewStates.Visible;
                                        FindViewById(Resource.Id.fail_connection).Visibility = ViewStates.Gone;

                                    });
                                }
                                isloaded = true;
                                // Each array element supplies a symbol and a bid.
                                PairKonverter[] allPairs = JArray.Parse(res1).ToObject<PairKonverter[]>();
                                // A quote missing from the response leaves its value at 0;
                                // Math.Pow(0, -1) then gives positive infinity in the derived
                                // multipliers.
                                float eurRUR = 0, eurUSD = 0, bitcoin = 0, koef1=0, koef2=0;
                                foreach (PairKonverter p in allPairs)
                                {

                                    // koef1 takes the bid of USD against p1, except that for AUD,
                                    // GBP and NZD the EUR-based quote is also accepted. When both
                                    // match, the one later in the array wins.
                                    if (p.symbol.ToLower() == "usd" + p1.ToLower()||
                                        (p.symbol.ToLower() == "eur"+p1.ToLower()&&(p1=="AUD"||p1=="GBP" || p1 == "NZD"))) 
                                    {
                                        koef1 = p.bid;
                                    }
                                    if (p.symbol.ToLower() == "usd" + p2.ToLower() ||
                                        (p.symbol.ToLower() == "eur"+p2.ToLower()&&(p2=="AUD"||p2=="GBP" || p2 == "NZD")))
                                    {
                                        koef2 = p.bid;
                                    }


                                    // These checks compare the exact-case symbols, unlike the
                                    // lowercased comparisons above.
                                    if (p.symbol == "EURRUR") eurRUR = p.bid;
                                    if (p.symbol == "EURUSD") eurUSD = p.bid;
                                    if (p.symbol == "#Bitcoin") bitcoin = p.bid;
                                }
                                // For AUD, GBP and NZD the EUR-based bid is divided by EURUSD. For
                                // example, a bid of 0.85 with EURUSD at 1.08 gives koef1 of about
                                // 0.787.
                                if (p1 == "AUD" || p1 == "GBP" || p1=="NZD")
                                {
                                    koef1 = (float)(Math.Pow(eurUSD, -1)*koef1);
                                }
                                if (p2 == "AUD"  || p2 == "GBP" || p2 == "NZD")
                                {
                                    koef2 = (float)(Math.Pow(eurUSD, -1) * koef2);

                                }
                                // The branch depends on p1. The multiplier for p1 itself is 1 and
                                // the others are chained through EURUSD, EURRUR and the bitcoin
                                // bid. With p1 USD and EURUSD at 1.08, koefeur is about 0.926, and
                                // with EURRUR at 100, koefrur is about 92.6.
                                if (p1 == "USD")
                                {
                                    koefusd = 1;
                                    koefeur = Math.Pow(eurUSD, -1);
                                    bitc = Math.Pow(bitcoin, -1);
                                    koefrur = koefeur * eurRUR;

                                    if (p2 == "EUR") koefmain = Math.Pow(eurUSD, -1);
                                    else if (p2 == "RUR") koefmain = koefrur;
                                    else if (p2 == "BTC") koefmain = bitc;
                                    else koefmain = koef2;
                                }
                                else if (p1 == "EUR")
                                {
                                    // From EUR, the EURUSD and EURRUR bids are used directly, and
                                    // BTC goes through USD.
                                    koefeur = 1;
                                    koefusd = eurUSD;
                                    bitc = Math.Pow(bitcoin, -1) * eurUSD;
                                    koefrur = eurRUR;

                                    if (p2 == "USD") koefmain = eurUSD;
                                    else if (p2 == "RUR") koefmain = koefrur;
                                    else if (p2 == "BTC") koefmain = bitc;
                                    else koefmain = eurUSD * koef2;
                                }
                                else if (p1 == "RUR")
                                {
                                    // From RUR, every value goes through 1/EURRUR. With EURRUR at
                                    // 100 and EURUSD at 1.08, koefeur is 0.01 and koefusd is
                                    // 0.0108.
                                    koefrur = 1;
                                    koefeur = Math.Pow(eurRUR, -1);
                                    koefusd = eurUSD * koefeur;
                                    bitc = Math.Pow(bitcoin, -1) * koefusd;

                                    if (p2 == "USD") koefmain = koefusd;
                                    else if (p2 == "EUR") koefmain = koefeur;
                                    else if (p2 == "BTC") koefmain = bitc;
                                    else koefmain = koefusd * koef2;
                                }
                                else if (p1 == "BTC")
                                {
                                    // From BTC, the bitcoin bid is the USD value, and EUR and RUR
                                    // are chained from it.
                                    bitc = 1;
                                    koefusd = bitcoin;
                                    koefeur = Math.Pow(eurUSD, -1) * koefusd;
                                    koefrur = eurRUR * koefeur;

                                    if (p2 == "USD") koefmain = koefusd;
                                    else if (p2 == "EUR") koefmain = koefeur;
                                    else if (p2 == "RUR") koefmain = koefrur;
                                    else koefmain = koefusd * koef2;
                                }
                                else
                                {
                                    // Any other p1 goes through 1/koef1. With koef1 at 150,
                                    // koefusd is about 0.00667; with koef2 at 1.35, koefmain
                                    // becomes 1.35/150 = 0.009.
                                    bitc = Math.Pow(koef1, -1) * Math.Pow(bitcoin, -1);
                                    koefeur = Math.Pow(eurUSD, -1) * Math.Pow(koef1, -1);
                                    koefrur = koefeur * eurRUR;
                                    koefusd = Math.Pow(koef1, -1);

                                    if (p2 == "USD") koefmain = Math.Pow(koef1, -1);
                                    else if (p2 == "EUR")
                                    {
                                        // This is the same product as koefeur above; koefmain and
                                        // koefeur are set to it together.
                                        koefmain = koefusd * Math.Pow(eurUSD, -1);
                                        koefeur = koefmain;
                                    }
                                    else if (p2 == "BTC")
                                    {
                                        koefmain = Math.Pow(koef1, -1) * Math.Pow(bitcoin, -1);
                                        bitc = koefmain;
                                    }
                                    else koefmain =koef2 / koef1;
                                }
                            }
                            else
                            {
                                // On failure, isloaded ends the loop, and execution still reaches
                                // the common UI update after it, which uses the multipliers
                                // already held.
                                isloaded = true;
                                RunOnUiThread(() =>
                                {
                                    TypedValue outValue = new TypedValue();
                                    // The string value of the resolved style attribute is passed
                                    // to the animation's "state" input further down.
                                    Theme.ResolveAttribute(Resource.Attribute.style, outValue, true);
                                    if (res1 == "nointernet")
                                    {
                                        // No connection and bad gateway each get their own text
                                        // and animation, and both show the retry button.
                                        FindViewById<TextView>(Resource.Id.textView40).SetText(Resource.String.convertertukld);
                                        FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).SetRiveResource(Resource.Raw.conversion);

                                        FindViewById(Resource.Id.btn_fail_action).Visibility = ViewStates.Visible;

                                    }
                                    else // bad gateway
                                    {
                                        FindViewById<TextView>(Resource.Id.textView40).SetText(Resource.String.Loaderror);
                                        FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).SetRiveResource(Resource.Raw.mob_error);

                                        FindViewById(Resource.Id.btn_fail_action).Visibility = ViewStates.Visible;

                                    }
                                    FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).FireState("state", outValue.String.ToString());

                                    FindViewById(Resource.Id.pgr_loader).Visibility = ViewStates.Gone;
                                    FindViewById(Resource.Id.pnl_swipe_drag_container).Visibility = ViewStates.Gone;
                                    FindViewById(Resource.Id.s_all_pnl).Visibility = ViewStates.Gone;
                                    FindViewById(Resource.Id.pnl_fiat_leftMargin).Visibility = ViewStates.Gone;
                                    FindViewById(Resource.Id.fail_connection).Visibility = ViewStates.Visible;

                                });
                            }
                        }
                        catch (JsonReaderException)
                        {
                            // An unparsable body shows the validation panel and returns before the
                            // common UI update.
                            isloaded = true;
                            RunOnUiThread(() =>
                            {
                                FindViewById(Resource.Id.validation_everything).Visibility = ViewStates.Visible;

                            });
                            return;
                        }
                    }
                }
                catch (ArgumentOutOfRangeException) { }
                /* Работа с UI элементами */
                RunOnUiThread(() =>
                {
                    // Applies koefmain to the current amount. Unparsable text is replaced with 1,
                    // and that Text change also runs the TextChanged handler for the rows.
                    try
                    {
                        double f = double.Parse(FindViewById<EditText>(Resource.Id.edt_val).Text);
                        FindViewById<TextView>(Resource.Id.txt_output1).Text = Manager_Configuration.getFormatString(f * koefmain);

                    }
                    catch (FormatException)
                    {
                        FindViewById<EditText>(Resource.Id.edt_val).Text = 1.ToString();
                        FindViewById<TextView>(Resource.Id.txt_output1).Text = Manager_Configuration.getFormatString(1 * koefmain);
                    }
                    catch (NullReferenceException)
                    {
                        // If a view lookup fails, the reset to 1 is tried once more; if that also
                        // fails, the update ends here.
                        try
                        {
                            FindViewById<EditText>(Resource.Id.edt_val).Text = 1.ToString();
                            FindViewById<TextView>(Resource.Id.txt_output1).Text = Manager_Configuration.getFormatString(1 * koefmain);
                        }
                        catch (NullReferenceException)
                        {
                            return;
                        }
                    }

                    // After the handlers above, the amount text is either parsable or "1".
                    double d = double.Parse(FindViewById<EditText>(Resource.Id.edt_val).Text);
                    this.FindViewById(Resource.Id.fiat_USD).FindViewById<TextView>(Resource.Id.txt_value).Text = Manager_Configuration.getFormatString(d * koefusd);
                    this.FindViewById(Resource.Id.fiat_EUR).FindViewById<TextView>(Resource.Id.txt_value).Text = Manager_Configuration.getFormatString(d * koefeur);
                    this.FindViewById(Resource.Id.fiat_RUR).FindViewById<TextView>(Resource.Id.txt_value).Text = Manager_Configuration.getFormatString(d * koefrur);
                    this.FindViewById(Resource.Id.fiat_BTC).FindViewById<TextView>(Resource.Id.txt_value).Text = Manager_Configuration.getFormatString(d * bitc);
                    // Cleared last, which lets the picker buttons open again.
                    request = null;
                });
            }
            catch (NullReferenceException) { }

        }
        /// <summary>
        /// Holds one element of the quotes array, filled by JSON.NET from the element's symbol and
        /// bid properties.
        /// </summary>
        class PairKonverter
        {
            public string symbol;
            public float bid;
        }

    }
}
