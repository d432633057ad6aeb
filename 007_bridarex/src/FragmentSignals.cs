/*
 * Shows a list of trading signals in a RecyclerView and, when opened on page 1 with an id, also a
 * modal with one signal's details and a price chart. initView either downloads the list in the
 * background, when the shared status is still at start, or rebuilds it from the "signal"
 * preference string. It then binds the list to an AdapterSignals with sticky headers and wires
 * pull-to-refresh to the adapter's UpdateContent. getCalendarById fetches one signal and fills the
 * modal's texts and flags. It then calls Download, which makes up to three quote requests and
 * draws a line series, a hidden candle series and the entry, stop-loss and take-profit levels. The
 * static list and Manager_Configuration.status_signal are shared across instances; OnStop cancels
 * the adapter's token, and OnResume and ApplyFilter refresh through the adapter.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Firebase.Analytics;
using Google.Android.Material.Tabs;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using MikePhil.Charting.Highlight;
using MikePhil.Charting.Renderer;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Color = Android.Graphics.Color;
using TextAlignment = Android.Views.TextAlignment;
using View = Android.Views.View;
using Java.Util;
using AndroidX.Preference;
using Android.Content;
using Android.Net;
using MikePhil.Charting.Components;

namespace bridarex
{
    /// <summary>
    /// page and id must be set before the view is created, because initView reads them once to
    /// decide whether to open the detail modal.
    /// </summary>
    internal class FragmentSignals : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Created in initView and null until then, which is why OnStop and OnResume check it
        /// before use.
        /// </summary>
        private AdapterSignals adapter;
        public int page;
        /// <summary>
        /// Static, so every instance shares it; a recreated fragment reuses this array and only
        /// rebuilds it from preferences when it is null.
        /// </summary>
        public static Signal[] list;
        /// <summary>
        /// Dot-separated key; getCalendarById sends only the segment at index 2, so "a.b.123"
        /// requests "123" and the key needs at least three segments.
        /// </summary>
        public string id;

        /// <summary>
        /// Inflates the layout without attaching it to the container; all wiring happens in
        /// OnViewCreated.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            View view = inflater.Inflate(Resource.Layout.turnir, container, false);

            return view;
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // initView is async void, so this returns before the list has loaded; the errors it
            // expects are caught inside initView.
            initView();

        }

        /// <summary>
        /// Shows the loading panel during the first download; initView hides it again once the
        /// adapter is built.
        /// </summary>
        private void configurateSkeleton()
        {
            View.FindViewById(Resource.Id.loadingPanel).Visibility = Android.Views.ViewStates.Visible;
        }

        /// <summary>
        /// Loads the shared list by one of three paths (fresh download, preference cache, or reuse
        /// of the static array), then builds the adapter and refresh handling; null and
        /// illegal-state exceptions raised while the view is torn down are swallowed.
        /// </summary>
        private async void initView()
        {
            try
            {
                SwipeRefreshLayout sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.swiperefreshLayout);

                RecyclerView rec = View.FindViewById<RecyclerView>(Resource.Id.recyclerView);
                // Rows are separated by the black_gradient drawable, and this decoration is added
                // before the sticky header decoration.
                DividerItemDecoration itemDecor = new
                       DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
                itemDecor.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.black_gradient);
                rec.AddItemDecoration(itemDecor);

                Manager_Configuration.SetColorSwiperefresh(Activity, sw);

                // getCalendarById is async void and not awaited, so the detail modal loads in
                // parallel with the list below.
                if (page == 1 && id != "")
                {
                    getCalendarById(id);
                }
                // The first instance to see start claims the download by setting status to loading
                // inside the task, then fetches from offset 0 with no cancellation.
                if (Manager_Configuration.status_signal == StatusLoading.start)
                {
                    configurateSkeleton();

                    await Task.Run(() =>
                    {
                        Manager_Configuration.status_signal = StatusLoading.loading;
                        list = DownLoadService.GetSignals(Activity, 0, default(CancellationToken));

                    });
                }
                else if (list == null)
                {
                    await Task.Run(() =>
                    {
                        // Spins on the pool thread for as long as status_signal is still start,
                        // before the cached result is read.
                        while (Manager_Configuration.status_signal == StatusLoading.start)
                        {

                        }

                        ISharedPreferences userDetails = PreferenceManager.GetDefaultSharedPreferences(Activity);
                        // "badgateaway" is also the default when the key is missing. Each of the
                        // three marker strings becomes a one-element array whose pair holds the
                        // marker, so the adapter always receives a non-empty array.
                        string readSettings = userDetails.GetString("signal", "badgateaway");
                        if (readSettings == "badgateaway" || readSettings == "nointernet" || readSettings == "selectorAnalitika")
                        {
                            list = new Signal[] { new Signal() { pair = readSettings } };
                        }
                        else
                        {
                            // Any other stored value is treated as a JSON array of Signal objects.
                            list = JArray.Parse(readSettings).ToObject<Signal[]>();
                        }



                    });
                }

                // A null result from the download falls back to the same single-element
                // "selectorAnalitika" placeholder.
                if (list == null)
                {
                    list = new Signal[] { new Signal() { pair = "selectorAnalitika" } };
                }

                adapter = new AdapterSignals(Activity, list);

                // The sticky header decoration is built from the adapter, so the adapter has to
                // exist first.
                var sticky = new StickyHead.StickyRecyclerHeadersDecoration(adapter);

                rec.AddItemDecoration(sticky);
                // Refresh runs UpdateContent off the UI thread, then stops the spinner on the UI
                // thread. The NullReferenceException catch covers the fragment losing its Activity
                // before the update finishes.
                sw.Refresh += (s, e) =>
                {
                    Task.Run(() =>
                    {
                        adapter.UpdateContent(View.Parent);
                        try
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                if (sw != null)
                                {
                                    sw.Refreshing = false;
                                }


                            });
                        }
                        catch (NullReferenceException ex)
                        {

                        }


                    });


                };
                // View can be null here if the fragment's view was destroyed during the awaits
                // above.
                if (View != null)
                {
                    View.FindViewById(Resource.Id.loadingPanel).Visibility = Android.Views.ViewStates.Gone;

                }

                // The adapter is attached last, after both decorations and the refresh handler are
                // in place.
                rec.SetAdapter(adapter);
            }
            catch (Java.Lang.NullPointerException)
            {

            }
            catch (NullReferenceException)
            { }
            catch (Java.Lang.IllegalStateException)
            {

            }



        }

        /// <summary>
        /// eventDetails starts with pair "badgateaway", and getItemById overwrites it through ref.
        /// If the marker is still there after the call, nothing is shown. A NullReferenceException
        /// while filling the modal abandons the rest of it, including the chart.
        /// </summary>
        private async void getCalendarById(string id)
        {

            Signal eventDetails = new Signal() { pair = "badgateaway" };

            await Task.Run(() =>
            {
                MyCalendar news = new MyCalendar();
                MyPattern pattern = new MyPattern();
                DownLoadService.getItemById(ref news, ref pattern, ref eventDetails, "get-signals-by-id", id.Split(".")[2], Activity);

            });
            try
            {

                if (eventDetails.pair == "badgateaway")
                {
                    return;
                }
                // The cast requires the host activity to be a SwipeDismissBaseActivity, which
                // takes the inflated CoordinatorLayout as the modal.
                View convertView = LayoutInflater.From(Activity).Inflate(Resource.Layout.modal_signal, null);
                (Activity as SwipeDismissBaseActivity).createModalView(convertView as CoordinatorLayout);
                // Sell and buy colors come from the theme's textRed and textGreen attributes, so
                // they follow the current theme.
                TypedValue textRed = new TypedValue();
                Activity.Theme.ResolveAttribute(Resource.Attribute.textRed, textRed, true);

                Color colorRed = new Color(textRed.Data);

                TypedValue textGreen = new TypedValue();
                Activity.Theme.ResolveAttribute(Resource.Attribute.textGreen, textGreen, true);

                Color colorGreen = new Color(textGreen.Data);
                              
                // cmd_id 5 is labeled "Sell stop" in red; any other value is labeled "Buy stop" in
                // green.
                if (eventDetails.cmd_id == 5)
                {
                    convertView.FindViewById<TextView>(Resource.Id.pairName).SetTextColor(colorRed);
                    convertView.FindViewById<TextView>(Resource.Id.pairName).Text = "Sell stop";
                }
                else
                {
                    convertView.FindViewById<TextView>(Resource.Id.pairName).SetTextColor(colorGreen);
                    convertView.FindViewById<TextView>(Resource.Id.pairName).Text = "Buy stop";

                }
                // Tab 0 shows the line series and tab 1 the candles. Download starts with the
                // candles hidden, which matches the first tab.
                TabLayout pointsCommon = convertView.FindViewById<TabLayout>(Resource.Id.pointsCommon);
                pointsCommon.AddTab(pointsCommon.NewTab().SetText(Resources.GetString(Resource.String.cuotes_bridarex)));
                pointsCommon.AddTab(pointsCommon.NewTab().SetText(Resources.GetString(Resource.String.cuotes_dorvenex)));
                pointsCommon.TabSelected += (s, r) =>
                {
                    CombinedChart detailChart = (CombinedChart)convertView.FindViewById(Resource.Id.chart1);

                    // Until Download's UI callback has set the data, CombinedData is null, so
                    // switching tabs does nothing.
                    if (detailChart.CombinedData?.CandleData != null)
                    {

                        if (r.Tab.Position == 0)
                        {
                            (detailChart.CombinedData.LineData.DataSets[0] as LineDataSet).Visible = true;
                            (detailChart.CombinedData.CandleData.DataSets[0] as CandleDataSet).Visible = false;
                        }
                        else
                        {
                            (detailChart.CombinedData.LineData.DataSets[0] as LineDataSet).Visible = false;
                            (detailChart.CombinedData.CandleData.DataSets[0] as CandleDataSet).Visible = true;
                        }

                        detailChart.Invalidate();
                    }
                };


                (int numberFlag, int flagOther, string name_pair_2) = Manager_Configuration.SetFlag(eventDetails.pair, "", Activity);
                // SetFlag returns the first flag's resource, a second value that is a resource or
                // a marker (0 or -1), and the display name for the pair.
                ImageView currencyFirst = (ImageView)convertView.FindViewById<AppCompatImageView>(Resource.Id.currencyLogoFirst);
                currencyFirst.SetImageResource(numberFlag);

                var pareme = convertView.FindViewById(Resource.Id.currencyRl).LayoutParameters;
                // The container first gets the width for two flags; the -1 branch below narrows
                // it.
                pareme.Width = (int)Resources.GetDimension(Resource.Dimension.rel_pair_width);
                convertView.FindViewById(Resource.Id.currencyRl).LayoutParameters = pareme;

                // 0 shows the russia drawable as the second flag. -1 means a single flag, so the
                // container becomes square by copying its height into its width. Any other value
                // is used as the second flag's resource.
                if (flagOther == 0)
                {
                    ImageView currencySecond = (ImageView)convertView.FindViewById<AppCompatImageView>(Resource.Id.currencyLogoSecond);
                    currencySecond.SetImageResource(Resource.Drawable.russia);
                }
                else if (flagOther == -1)
                {
                    pareme = convertView.FindViewById(Resource.Id.currencyRl).LayoutParameters;
                    pareme.Width = pareme.Height;
                    convertView.FindViewById(Resource.Id.currencyRl).LayoutParameters = pareme;
                }
                else
                {
                    ImageView currencySecond = (ImageView)convertView.FindViewById<AppCompatImageView>(Resource.Id.currencyLogoSecond);
                    currencySecond.SetImageResource(flagOther);
                }

                TextView pairName = convertView.FindViewById<TextView>(Resource.Id.pairNameText);
                pairName.Text = name_pair_2;

                TextView selectersec = convertView.FindViewById<TextView>(Resource.Id.selectersec);
                selectersec.Text = eventDetails.period;

                string formatTextView;
                // Prices above 9 get two decimals and others four: 123.456 becomes "123.46" and
                // 1.23456 becomes "1.2346".
                if (eventDetails.price > 9)
                {
                    formatTextView = "{0:0.00}";
                }
                else
                {
                    formatTextView = "{0:0.0000}";
                }
                // Splitting on non-digits yields the integer and fractional parts whatever decimal
                // separator the culture uses. For example, "1.2346" gives ["1","2346"], which has
                // more than two digits, so the left text is "1"+sep+"2" and the right is "346".
                // "123.46" gives "123"+sep and "46".
                string[] numberExt = Regex.Split(string.Format(formatTextView, eventDetails.price), @"\D");

                try
                {
                    if (numberExt[1].Length > 2)
                    {
                        convertView.FindViewById<TextView>(Resource.Id.leftPriceMain).Text = (numberExt[0] + Manager_Configuration.sep + numberExt[1][0].ToString());
                        convertView.FindViewById<TextView>(Resource.Id.rightPriceMain).Text = numberExt[1].Substring(1);
                    }
                    else
                    {
                        convertView.FindViewById<TextView>(Resource.Id.leftPriceMain).Text = numberExt[0] + Manager_Configuration.sep;
                        convertView.FindViewById<TextView>(Resource.Id.rightPriceMain).Text = numberExt[1];
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    convertView.FindViewById<TextView>(Resource.Id.leftPriceMain).Text = numberExt[0];
                    convertView.FindViewById<TextView>(Resource.Id.rightPriceMain).Text = "";
                }

                // Stop-loss and take-profit use the same threshold of 9 for two versus four
                // decimals, without the split display.
                if (eventDetails.sl > 9)
                {
                    formatTextView = "{0:0.00}";
                }
                else
                {
                    formatTextView = "{0:0.0000}";
                }
                convertView.FindViewById<TextView>(Resource.Id.selecteffect1).Text = string.Format(formatTextView, eventDetails.sl);

                if (eventDetails.tp > 9)
                {
                    formatTextView = "{0:0.00}";
                }
                else
                {
                    formatTextView = "{0:0.0000}";
                }
                convertView.FindViewById<TextView>(Resource.Id.effectMain).Text = string.Format(formatTextView, eventDetails.tp);

                // A null comment throws here, and the catch below ends the modal setup before the
                // chart download starts.
                convertView.FindViewById<TextView>(Resource.Id.dayMain).Text = eventDetails.comment.ToLower();

                convertView.FindViewById<TextView>(Resource.Id.selectershow).Text = eventDetails.date;

                // Download reads the period back from the selectersec view set above, so this call
                // has to come after it.
                Download(convertView, eventDetails, eventDetails.pair);
            }
            catch (NullReferenceException)
            { }
        }
        /// <summary>
        /// Loads quote bars for the pair on a manually started Task and fills chart1 inside v. It
        /// makes up to three attempts with no delay, and shows an error toast after three failures.
        /// </summary>
        public void Download(View v, Signal signal, string pair)
        {
            CombinedChart combinedChart1 = (CombinedChart)v.FindViewById(Resource.Id.chart1);
            combinedChart1.SetNoDataText("");

            MT5Request request = new MT5Request();
            Task myTask = new Task(delegate ()
            {
                // count_x starts as the request limit of 100 and is then replaced by the number of
                // bars actually returned.
                int count_x = 100;
                bool answer = false;
                int spam = 0;
                while (!answer && spam < 3)
                {
                    // The period is read on each attempt from the selectersec view in v's parent.
                    string period = ((v.Parent) as View).FindViewById<TextView>(Resource.Id.selectersec).Text;

                    // "#" in the pair is escaped as %23 so it stays part of the query value
                    // instead of starting a fragment.
                    string strr = request.GetSyncMT5Request(Activity, "https://quotes.example/get-quotes-hloc?_format=json&array&limit=" + count_x + "&pair=" + pair.ToString().Replace("#", "%23") + "&period=" + period, "result");
                    // A response of 22 characters or fewer counts as a failed attempt; longer ones
                    // are parsed as a JSON array.
                    if (strr.Length > 22)
                    {
                        answer = true;

                        // The first element's "ticks" holds the bars, each with Date, Open, High,
                        // Low and Close.
                        JArray Dat = JArray.Parse(JArray.Parse(strr)[0]["ticks"]?.ToString() ?? "");
                        count_x = Dat.Count;
                        string[] x = new string[count_x];
                        Entry[] LineValues = new Entry[count_x];
                        CandleEntry[] sim1 = new CandleEntry[count_x];
                        // Both series use the bar index i as X, and the dates go into x so the
                        // axis formatter can map each index back to its date.
                        for (int i = 0; i < count_x; i++)
                        {
                            LineValues[i] = new Entry((float)i, (float)Dat[i]["Close"]);
                            x[i] = Dat[i]["Date"]?.ToString() ?? "";
                            sim1[i] = new CandleEntry((float)i,
                                (float)Dat[i]["High"],
                                (float)Dat[i]["Low"],
                                (float)Dat[i]["Open"],
                                (float)Dat[i]["Close"]);
                        }

                        // The line series plots closing prices only, with no circles or value
                        // labels.
                        var set1 = new LineDataSet(LineValues, "Dat");
                        set1.SetMode(LineDataSet.Mode.Linear);
                        set1.SetDrawIcons(false);
                        set1.SetDrawValues(false);
                        set1.LineWidth = 1f;
                        set1.SetDrawCircles(false);
                        set1.HighlightEnabled = true;


                        LineData lineData = new LineData(set1);

                        // Candles use the left axis: falling bars are red, rising bars green and
                        // unchanged bars the background1 color, all filled.
                        CandleDataSet set2 = new CandleDataSet(sim1, "Data Set");
                        set2.SetDrawIcons(false);
                        set2.AxisDependency = MikePhil.Charting.Components.YAxis.AxisDependency.Left;

                        TypedValue textRed = new TypedValue();
                        Activity.Theme.ResolveAttribute(Resource.Attribute.textRed, textRed, true);

                        Color colorRed = new Color(textRed.Data);

                        TypedValue textGreen = new TypedValue();
                        Activity.Theme.ResolveAttribute(Resource.Attribute.textGreen, textGreen, true);

                        Color colorGreen = new Color(textGreen.Data);



                        TypedValue background1 = new TypedValue();
                        Activity.Theme.ResolveAttribute(Resource.Attribute.background1, background1, true);

                        Color color1 = new Color(background1.Data);

                        set2.ShadowWidth = (1f);
                        set2.DecreasingColor = (int)colorRed;
                        set2.HighlightEnabled = false;
                        set2.DecreasingPaintStyle = Paint.Style.Fill;
                        set2.IncreasingColor = (int)colorGreen;
                        set2.IncreasingPaintStyle = Paint.Style.Fill;

                        set2.NeutralColor = (int)color1;
                        set2.SetDrawValues(false);
                        set2.ShadowColorSameAsCandle = true;

                        CandleData candleData = new CandleData(set2);

                        View listUpdateView = (View)v.Parent;

                        // The formatter receives the date labels built from the bars.
                        var formated = new FormattedValueFromSignals();
                        formated.datelist = x;
                        var whiteOrblack = Color.White;

                        if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme_DialogWhenLarge)
                        {
                            whiteOrblack = Color.Black;
                        }

                        // Three dashed (3 on, 2 off) horizontal levels: the entry price in orange,
                        // the stop loss in red and the take profit in green.
                        SignalLineData[] signals = { new SignalLineData((float)signal.price, Color.Argb(255, 235, 137, 0), new RectF(0, 0, 10, 10), 1f, new DashPathEffect(new float[]{ 3, 2 }, 1f)),
                                                         new SignalLineData((float)signal.sl, Color.Argb(255,211, 70, 73), new RectF(0, 0, 10, 10), 1f, new DashPathEffect(new float[]{ 3, 2 }, 1f)),
                                                             new SignalLineData((float)signal.tp, Color.Argb(255, 43, 165, 92), new RectF(0, 0, 10, 10), 1f, new DashPathEffect(new float[]{ 3, 2 }, 1f))};


                        // Views may only be changed on the UI thread. Null exceptions are
                        // swallowed here in case the modal was closed before the data arrived.
                        Activity.RunOnUiThread(() =>
                        {
                            try
                            {
                                var chart = (CombinedChart)v.FindViewById(Resource.Id.chart1);

                                chart.SetDrawGridBackground(false);
                                chart.SetDrawBorders(false);
                                chart.Description.Enabled = false;
                                chart.ExtraTopOffset = 0f;
                                chart.ExtraLeftOffset = 0f;
                                chart.ExtraBottomOffset = 8f;
                                chart.MinOffset = 0f;
                                // Touch, drag and zoom are all off, so the chart is a static
                                // preview.
                                chart.SetTouchEnabled(false);
                                chart.DragEnabled = false;
                                chart.SetDrawMarkers(false);
                                chart.ForceRightOffset = true;
                                chart.SetPinchZoom(false);
                                chart.DoubleTapToZoomEnabled = false;
                                chart.Legend.Enabled = false;
                                // Candles are drawn first, so the line is drawn over them.
                                chart.SetDrawOrder(new[] { CombinedChart.DrawOrder.Candle, CombinedChart.DrawOrder.Line });



                                var xAxis = chart.XAxis;

                                xAxis.Position = XAxis.XAxisPosition.Bottom;
                                xAxis.TextSize = Resources.GetFloat(Resource.Dimension.xy_value_size);
                                xAxis.MAxisRectPaint = new Paint();
                                xAxis.MAxisRectPaint.SetStyle(Paint.Style.Fill);
                                chart.IsDrawCustomMarkers = false;
                                xAxis.ValueFormatter = formated;
                                xAxis.YOffset = 4f;
                                xAxis.EnableGridDashedLine(3f, 2f, 1f);
                                xAxis.GridColor = new Color(66, 73, 84).ToArgb();
                                xAxis.SetDrawAxisLine(false);
                                // The left axis is fully hidden, so values are labeled only on the
                                // right, with six labels formatted by YFormattedValue.
                                chart.AxisLeft.SetDrawLabels(false);
                                chart.AxisLeft.SetDrawAxisLine(false);
                                chart.AxisLeft.SetDrawGridLines(false);
                                YAxis rightAxis = chart.AxisRight;

                                chart.AxisLeft.Position = YAxis.YAxisLabelPosition.OutsideChart;
                                rightAxis.Position = YAxis.YAxisLabelPosition.OutsideChart;
                                rightAxis.EnableGridDashedLine(3f, 2f, 1f);
                                rightAxis.GridColor = new Color(66, 73, 84).ToArgb();
                                rightAxis.TextSize = Resources.GetFloat(Resource.Dimension.xy_value_size);
                                rightAxis.Enabled = true;
                                rightAxis.ValueFormatter = new YFormattedValue();
                                rightAxis.LabelCount = 6;
                                rightAxis.SetDrawAxisLine(false);
                                rightAxis.MAxisRectPaint = new Paint();
                                rightAxis.MAxisRectPaint.SetStyle(Paint.Style.Fill);
                                xAxis.MAxisRectSize = new RectF(0, 0, 12, 12);
                                rightAxis.MAxisRectSize = new RectF(0, 0, 12, 12);

                                chart.RoundCorner = 8;



                                set1.SetDrawFilled(true);
                                Drawable drawable = null;

                                drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.gradient_line);


                                float maximum = LineValues.Length > 0 ? ((Entry)LineValues[LineValues.Length - 1]).GetY() : 0f;

                                TypedValue textBlue = new TypedValue();
                                // The line color comes from the textGreen theme attribute.
                                Activity.Theme.ResolveAttribute(Resource.Attribute.textGreen, textBlue, true);

                                Color colorBlue = new Color(textBlue.Data);

                                CombinedData data = new CombinedData();

                                set1.Color = colorBlue;
                                set1.FillDrawable = drawable;
                                // Both series are added, and the candle set is hidden at first so
                                // the line shows, matching the initially selected tab.
                                data.SetData(lineData);
                                data.SetData(candleData);

                                ((CandleDataSet)candleData.GetDataSetByIndex(0)).Visible = false;

                                chart.SetData(data);


                                // Passes the three signal levels built on the worker thread to the
                                // chart.
                                chart.SetSignalLineData(signals);


                                // The same TypedValue is reused to read the buttonForNews color
                                // for both axes' label text.
                                Activity.Theme.ResolveAttribute(Resource.Attribute.buttonForNews, textBlue, true);

                                rightAxis.TextColor = new Color(textBlue.Data); ;

                                Activity.Theme.ResolveAttribute(Resource.Attribute.buttonForNews, textBlue, true);


                                xAxis.TextColor = new Color(textBlue.Data); ;

                                Activity.Theme.ResolveAttribute(Resource.Attribute.menu, textBlue, true);


                                chart.Invalidate();
                                // Hides the loading panel inside the modal once the chart is
                                // drawn.
                                v.FindViewById(Resource.Id.loadingPanel).Visibility = Android.Views.ViewStates.Gone;

                                v.FindViewById(Resource.Id.loadingPanel).Visibility = Android.Views.ViewStates.Gone;




                            }
                            catch (NullReferenceException)
                            {
                            }
                            catch (Java.Lang.NullPointerException)
                            {
                            }



                        });

                    }
                    else
                    {
                        // Counts failed attempts; the loop stops at three.
                        spam++;
                    }
                }
                // Only after three short responses does this show a custom toast with the
                // connection error text, near the bottom with an offset of 80.
                if (spam == 3 && !answer)
                {
                    Activity.RunOnUiThread(() =>
                    {
                        View convertView = LayoutInflater.From(Activity).Inflate(Resource.Layout.modal_custom, null, false);

                        convertView.FindViewById<TextView>(Resource.Id.textToast).Text = Resources.GetString(Resource.String.connection_error_try);

                        Toast toast = new Toast(Activity);
                        toast.SetGravity(GravityFlags.Bottom, 0, 80);
                        toast.Duration = ToastLength.Short;
                        toast.View = convertView;
                        toast.Show();
                    });
                }
            });
            // Download returns right away; all network work and chart setup happen on the task.
            myTask.Start();

        }
        public override void OnStop()
        {
            base.OnStop();

            // Cancels the adapter's token so its in-flight loading stops when the fragment leaves
            // the screen.
            if (adapter != null && adapter.cancelTokenSource != null)
            {
                adapter.cancelTokenSource.Cancel();
            }
        }

        public override void OnResume()
        {
            // Refreshes only when the shared status has gone back to start and the adapter exists;
            // the result of UpdateContent is ignored.
            if (Manager_Configuration.status_signal == StatusLoading.start && adapter != null)
            {
                Task.Run(() =>
                {
                    return adapter.UpdateContent(View.Parent);

                });
            }
            base.OnResume();
        }

        /// <summary>
        /// Hides the list behind the loading panel, runs UpdateContent(null) off the UI thread,
        /// then scrolls to the top and shows the list again. If the view is gone, the
        /// NullReferenceException is swallowed.
        /// </summary>
        public async void ApplyFilter()
        {
            try
            {
                View.FindViewById(Resource.Id.loadingPanel).Visibility = Android.Views.ViewStates.Visible;
                bool is_updated = false;
                View.FindViewById<RecyclerView>(Resource.Id.recyclerView).Visibility = Android.Views.ViewStates.Gone;
                await Task.Run(() =>
                {
                    is_updated = adapter.UpdateContent(null);
                });
                // Scrolls back to the first row so the updated content starts from the top.
                View.FindViewById<RecyclerView>(Resource.Id.recyclerView).ScrollToPosition(0);

                if (View != null)
                {
                    View.FindViewById(Resource.Id.loadingPanel).Visibility = Android.Views.ViewStates.Gone;

                }
                View.FindViewById<RecyclerView>(Resource.Id.recyclerView).Visibility = Android.Views.ViewStates.Visible;
            }
            catch (NullReferenceException ex)
            {
            }
        }

    }
}
