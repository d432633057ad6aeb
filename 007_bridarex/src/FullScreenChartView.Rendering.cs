/*
 * Builds, refreshes and keeps in step the full-screen price chart and its stacked indicator
 * charts, and saves which indicators are shown. RenderLine configures the CombinedChart on its
 * first call, and on later calls it reconciles the overlay indicator line sets and redraws each
 * sub-chart. It then hands off to LoadSaveIndicators, which restores stored indicators for the
 * pair, gives every chart the same right offset, aligns their viewports through syncCharts and
 * fades out the progress overlay. syncCharts copies the horizontal zoom and pan from one chart to
 * the others, and can start Download when the view reaches the left edge. The fields mChart,
 * lineData, candleData, mass_chart and indicatorsInfo are shared by all these methods, and
 * SaveChartsIndicators writes the indicator list back on OnStop under the same per-pair key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Preference;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Interfaces;
using Newtonsoft.Json.Linq;
using Orientation = Android.Content.Res.Orientation;
using XAxis = MikePhil.Charting.Components.XAxis;
using YAxis = MikePhil.Charting.Components.YAxis;

namespace bridarex
{
    public partial class FullScreenChartView : Activity, ICustomGraphicChangeListener, Android.Views.View.IOnClickListener, Android.Views.View.IOnTouchListener, Services.iGraphicControl, MikePhil.Charting.Listener.IOnChartValueSelectedListenerSupport, MikePhil.Charting.Listener.IOnChartGestureListenerSupport, MyAnimatorListener, chartCallback
    {
        /// <summary>
        /// Sets up the chart (first call) or refreshes its indicators (later calls), then runs the
        /// shared tail below; isreload only decides whether LoadSaveIndicators restores stored
        /// indicators.
        /// </summary>
        void RenderLine(CandleEntry candle, bool isreload)
        {
            // Any NullReferenceException raised inside is swallowed, and the tail after the catch
            // still runs.
            try
            {
                // The bottom-sheet listener is created once; it captures the height LinearLayout
                // has at this moment, so this depends on layout having already run.
                if(listener == null)
                {
                    var view_ = FindViewById(Resource.Id.mainModalLyaout);
                    view_.SetPadding(0, 0, 0, (int)Resources.GetDimension(Resource.Dimension.margin_xhuge));
                    listener = new listenerBottomSheet(FindViewById(Resource.Id.LinearLayout).Height, view_, Resources.GetDimension(Resource.Dimension.margin_xmassive));
                    mBottomSheetBehaviour.AddBottomSheetCallback(listener);
                }

                // One TypedValue is reused for every ResolveAttribute call, and each call
                // overwrites Data, so a colour must be read before the next resolve.
                TypedValue tmp = new TypedValue();
                if (mChart == null)
                {
                    // screen_height and screen_width are always stored in portrait terms, and
                    // currentscreen is the current DecorView height. For example, a 1080x2340
                    // portrait decor gives currentscreen 2340, while the same device in landscape
                    // (2340 wide, 1080 tall) gives screen_width 1080, screen_height 2340 and
                    // currentscreen 1080.
                    if (Resources.Configuration.Orientation == Orientation.Portrait)
                    {
                        screen_height = Window.DecorView.Height;
                        screen_width = Window.DecorView.Width;
                        currentscreen = screen_height;
                    }
                    else
                    {
                        screen_width = Window.DecorView.Height;
                        screen_height = Window.DecorView.Width;
                        currentscreen = screen_width;
                    }

                    Theme.ResolveAttribute(Resource.Attribute.halfBlackWhite, tmp, true);
                    Color nextColor = new Color(tmp.Data);
                    Theme.ResolveAttribute(Resource.Attribute.maintextColor, tmp, true);
                    Color newtextcolor = new Color(tmp.Data);

                    mChart = FindViewById<CombinedChart>(Resource.Id.chartcandle);
                    mChart.SetOnChartValueSelectedListener(this);
                    mChart.SetDrawGridBackground(false);
                    mChart.SetDrawBorders(false);
                    mChart.DragHighlightEnabled = true;

                    mChart.Description.Enabled = false;

                    mChart.ExtraTopOffset = 0f;
                    mChart.ExtraLeftOffset = 0f;
                    mChart.ExtraBottomOffset = 8f;


                    mChart.MinOffset = 0f;
                    mChart.SetTouchEnabled(true);
                    mChart.DragEnabled = true;
                    mChart.SetDrawMarkers(false);
                    mChart.OnChartGestureListener = this;
                    mChart.ForceRightOffset = true;

                    // SetScaleEnabled(false) turns off both axes, and ScaleXEnabled then turns
                    // horizontal zoom back on, so these two lines must stay in this order.
                    mChart.SetScaleEnabled(false);
                    mChart.ScaleYEnabled = false;
                    mChart.ScaleXEnabled = true;
                    mChart.AutoScaleMinMaxEnabled = true;

                    mChart.CustomGraphicListener = this;
                    mChart.KeepPositionOnRotation = true;
                    // Capping the Y scale at 1, together with ScaleYEnabled false, means that
                    // pinch zoom changes only the horizontal scale.
                    mChart.ViewPortHandler.SetMaximumScaleY(1f);

                    mChart.SetPinchZoom(true);
                    mChart.DoubleTapToZoomEnabled = false;
                    // Keeps the visible span between 30 and 100 x values, so zooming can neither
                    // show fewer than 30 nor more than 100 entries.
                    mChart.SetVisibleXRange(30f, 100f);

                    mChart.DragDecelerationEnabled = true;
                    // A friction coefficient near 0 stops a fling almost at once; 0.69 lets it
                    // coast for a short distance.
                    mChart.DragDecelerationFrictionCoef = 0.69f;


                    mChart.SetPointProperty(8, nextColor.ToArgb(), newtextcolor.ToArgb());

                    mChart.Legend.Enabled = false;
                    // Candles are drawn first and lines over them, so overlay indicator lines stay
                    // visible when candle mode is on.
                    mChart.SetDrawOrder(new CombinedChart.DrawOrder[] { CombinedChart.DrawOrder.Candle, CombinedChart.DrawOrder.Line });

                    XAxis xAxis = mChart.XAxis;
                    xAxis.Position = XAxis.XAxisPosition.Bottom;
                    xAxis.TextSize = Resources.GetFloat(Resource.Dimension.n16spx);

                    // The rect paints fill the highlighted label box on each axis; their colours
                    // are assigned further down, after the theme colour is resolved.
                    xAxis.MAxisRectPaint = new Paint();
                    xAxis.MAxisRectPaint.SetStyle(Paint.Style.Fill);
                    mChart.IsDrawCustomMarkers = true;

                    xAxis.ValueFormatter = formated;
                    xAxis.YOffset = 4;
                    xAxis.EnableGridDashedLine(3, 2, 1);
                    xAxis.GridColor = new Color(66, 73, 84);
                    // The left axis draws nothing, and every price label sits on the right axis
                    // outside the chart.
                    mChart.AxisLeft.SetDrawLabels(false);
                    mChart.AxisLeft.SetDrawAxisLine(false);
                    mChart.AxisLeft.SetDrawGridLines(false);

                    YAxis yAxis = mChart.AxisRight;
                    mChart.AxisLeft.Position = YAxis.YAxisLabelPosition.OutsideChart;
                    yAxis.Position = YAxis.YAxisLabelPosition.OutsideChart;
                    yAxis.EnableGridDashedLine(3, 2, 1);
                    yAxis.GridColor = new Color(66, 73, 84);
                    yAxis.TextSize = Resources.GetFloat(Resource.Dimension.n16spx);
                    yAxis.Enabled = true;
                    yAxis.ValueFormatter = new YFormattedValue();
                    yAxis.LabelCount = 6;

                    yAxis.MAxisRectPaint = new Paint();
                    yAxis.MAxisRectPaint.SetStyle(Paint.Style.Fill);
                    // tmp now holds main_green, which is read here and again for the Y-axis box
                    // further down, so no other ResolveAttribute may be placed between the two
                    // reads.
                    Theme.ResolveAttribute(Resource.Attribute.main_green, tmp, true);
                    xAxis.MAxisRectPaint.Color = new Color(tmp.Data);

                    xAxis.MAxisTextRectPaint = new Paint();
                    // The label text colour depends on whether the user's stored theme is
                    // DarkTheme: white on dark, black otherwise.
                    if (Manager_Configuration.user_Settings.tema == Resource.Style.DarkTheme)
                        xAxis.MAxisTextRectPaint.Color = Color.White;
                    else
                        xAxis.MAxisTextRectPaint.Color = Color.Black;
                    xAxis.MAxisTextRectPaint.AntiAlias = true;
                    xAxis.MAxisRectPaint.AntiAlias = true;

                    yAxis.MAxisTextRectPaint = new Paint();
                    if (Manager_Configuration.user_Settings.tema == Resource.Style.DarkTheme)
                        yAxis.MAxisTextRectPaint.Color = Color.White;
                    else
                        yAxis.MAxisTextRectPaint.Color = Color.Black;
                    // Reuses tmp.Data from the main_green resolve above.
                    yAxis.MAxisRectPaint.Color = new Color(tmp.Data);
                    yAxis.MAxisRectPaint.AntiAlias = true;
                    yAxis.MAxisTextRectPaint.AntiAlias = true;

                    xAxis.MAxisRectSize = new RectF(0, 0, 12f, 12f);
                    yAxis.MAxisRectSize = new RectF(0, 0, 12f, 12f);
                    mChart.RoundCorner = 8f;

                    // tmp is resolved to halfBlackWhite again so the dashed signal line at
                    // current_value uses the neutral colour.
                    Theme.ResolveAttribute(Resource.Attribute.halfBlackWhite, tmp, true);
                    mChart.SetSignalLineData(new SignalLineData[] { new SignalLineData(current_value, new Color(tmp.Data), new RectF(0, 0, 10, 10), 1, new DashPathEffect(new float[] { 3, 2 }, 1), 5) });
                    // Both branches set the signal label fill to white; only the axis text colours
                    // differ between themes.
                    if (Manager_Configuration.user_Settings.tema == Resource.Style.DarkTheme)
                    {
                        mChart.FillColorofSignalLebel = (int)Color.White;
                        yAxis.TextColor = ContextCompat.GetColor(this, Resource.Color.mainTextColorBlack);
                        xAxis.TextColor = ContextCompat.GetColor(this, Resource.Color.mainTextColorBlack);
                    }
                    else
                    {
                        mChart.FillColorofSignalLebel = (int)Color.White;
                        yAxis.TextColor = ContextCompat.GetColor(this, Resource.Color.MainColorDarkTheme);
                        xAxis.TextColor = ContextCompat.GetColor(this, Resource.Color.MainColorDarkTheme);
                    }

                    // Both line and candle data go into one CombinedData, with the candle set
                    // hidden, so the chart starts in line mode; this matches the Tag 0 that is set
                    // on the type icon in the tail below.
                    CombinedData data2 = new CombinedData();
                    data2.SetData(lineData);
                    data2.SetData(candleData);
                    ((CandleDataSet)candleData.GetDataSetByIndex(0)).Visible = false;
                    mChart.SetData(data2);

                    // Zooms 12x horizontally from the origin, within the 30–100 visible range set
                    // above; for example, 600 entries would leave about 50 in view.
                    mChart.Zoom(12f, 1f, 0f, 0f);

                    // Portrait shows 4 x labels and landscape shows 5; on portrait screens
                    // narrower than 390dp the topmost Y label is left out.
                    if (Resources.Configuration.Orientation == Orientation.Portrait)
                    {
                        if (Resources.Configuration.ScreenWidthDp < 390)
                        {
                            xAxis.LabelCount = 4;
                            yAxis.SetDrawTopYLabelEntry(false);
                        }
                        else
                        {
                            xAxis.LabelCount = 4;
                            yAxis.SetDrawTopYLabelEntry(true);
                        }
                    }
                    else
                    {
                        xAxis.LabelCount = 5;
                        yAxis.SetDrawTopYLabelEntry(true);
                    }

                }
                else
                {
                    // Index 0 is the price line and is never touched. Each indicator spans several
                    // consecutive data sets that follow their first one: sma 1, ema 2, alligator
                    // and envelope 3. The loop index must step over the extra sets so the next
                    // pass lands on the next indicator's first set; a removed indicator's sets
                    // are all taken at the same index, and the next pass starts there again.
                    int countLines = lineData.DataSetCount;
                    if (lineData.DataSetCount > 1)
                    {
                        for (int i = 1; i < countLines; i++)
                        {
                            LineDataSet line = (LineDataSet)lineData.GetDataSetByIndex(i);
                            // Label matching uses Contains and the first branch that matches wins,
                            // so the order of these checks decides how a label containing several
                            // keywords is handled.
                            if (line.Label.Contains("sma"))
                            {
                                if (!indicatorsInfo.ContainsKey(line.Label))
                                {
                                    lineData.RemoveDataSet(i);
                                    countLines--;
                                    i--;
                                    continue;
                                }
                                SMMACreate(line, line.Label);
                            }
                            else if (line.Label.Contains("ema"))
                            {
                                if (!indicatorsInfo.ContainsKey(line.Label))
                                {
                                    lineData.RemoveDataSet(i);
                                    // RemoveDataSet shifts the remaining sets down. The removals
                                    // here must stay in step with how many sets each indicator
                                    // adds.
                                    countLines--;
                                    lineData.RemoveDataSet(i);
                                    countLines--;
                                    i--;
                                    continue;
                                }
                                // Moves i to the EMA's second set so it can be passed alongside
                                // the first; the loop's own increment then steps past it.
                                i++;
                                EMACreate(line, (LineDataSet)lineData.GetDataSetByIndex(i), line.Label);
                            }
                            else if (line.Label.Contains("alligator"))
                            {
                                if (!indicatorsInfo.ContainsKey(line.Label))
                                {
                                    lineData.RemoveDataSet(i);
                                    countLines--;
                                    lineData.RemoveDataSet(i);
                                    countLines--;
                                    lineData.RemoveDataSet(i);
                                    countLines--;
                                    i--;
                                    continue;
                                }
                                // For a three-set indicator at index 3, sets 3, 4 and 5 are used,
                                // i ends at 5, and the loop continues at 6.
                                i++;
                                AlligatorCreate(line, (LineDataSet)lineData.GetDataSetByIndex(i), (LineDataSet)lineData.GetDataSetByIndex(i + 1), line.Label);
                                i++;
                            }
                            else if (line.Label.Contains("envelope"))
                            {
                                if (!indicatorsInfo.ContainsKey(line.Label))
                                {
                                    lineData.RemoveDataSet(i);
                                    countLines--;
                                    lineData.RemoveDataSet(i);
                                    countLines--;
                                    lineData.RemoveDataSet(i);
                                    countLines--;
                                    i--;
                                    continue;
                                }
                                i++;
                                EnvelopeCreate(line, (LineDataSet)lineData.GetDataSetByIndex(i), (LineDataSet)lineData.GetDataSetByIndex(i + 1), line.Label);
                                i++;
                            }

                        }
                    }

                    // Rebuilds the signal line so it follows the latest current_value.
                    Theme.ResolveAttribute(Resource.Attribute.halfBlackWhite, tmp, true);
                    mChart.SetSignalLineData(new SignalLineData[] { new SignalLineData(current_value, new Color(tmp.Data), new RectF(0, 0, 10, 10), 1, new DashPathEffect(new float[] { 3, 2 }, 1), 5) });

                    // Each sub-chart is redrawn according to its Tag string, and a chart with no
                    // Tag or an unknown Tag is left as it is.
                    for (int i = 0; i < mass_chart.Count; i++)
                    {
                        BarLineChartBase chart = mass_chart[i];
                        string val = chart.Tag?.ToString() ?? "";
                        switch (val)
                        {
                            case "adx":
                                ADXCreate(chart, true);
                                break;
                            case "atr":
                                ATRCreate(chart, true);
                                break;
                            case "ao":
                                AOCreate(chart, true);
                                break;
                            case "uo":
                                UOCreate(chart, true);
                                break;
                            case "rc":
                                ROCCreate(chart, true);
                                break;
                            case "%R":
                                WRCreate(chart, true);
                                break;
                            case "rsi":
                                RSICreate(chart, true);
                                break;
                            case "cci":
                                CCICreate(chart, true);
                                break;
                            case "macd":
                                MACDCreate(chart, true);
                                break;
                            case "stochastic":
                                StochasticCreate(chart, true);
                                break;
                            case "momentum":
                                MomentumCreate(chart, true);
                                break;
                            case "demarker":
                                DemarkerCreate(chart, true);
                                break;
                            case "dmi":
                                DMICreate(chart, true);
                                break;
                        }
                    }


                }
            }
            catch (NullReferenceException ex)
            {

            }
            
            // Runs after either branch, and also after an exception swallowed above.
            isloaded = true;
            mChart.Invalidate();
            // Puts the x-axis end scaleOffset units past the last entry; for example, count 500
            // and scaleOffset 10 give 510, which leaves empty room on the right.
            mChart.XAxis.AxisMaximum = count + scaleOffset;
            mChart.Stopvelosity = false;
            LoadSaveIndicators(isreload);
            var img = FindViewById<ImageView>(Resource.Id.changetype);
            // Resets the icon to Tag 0 (line mode). When is_bar is set, ChangeChartType then
            // switches to candles and sets Tag 1.
            img.Tag = 0;
            if (is_bar)
            {
                ChangeChartType(FindViewById<ImageView>(Resource.Id.changetype));
            }
            else
            {
                FindViewById<ImageView>(Resource.Id.changetype).SetImageResource(Resource.Drawable.candleicon);
            }
        }

        

        /// <summary>
        /// Runs on the UI thread; each await resumes there, so every view access after the delays
        /// stays on the UI thread.
        /// </summary>
        async void LoadSaveIndicators(bool reload)
        {
            var prefManager = PreferenceManager.GetDefaultSharedPreferences(this);
            string val = prefManager.GetString("indicators" + pair.Replace("#", "%23"), "");
            // Stored indicators are restored only when reload is true and something was saved for
            // this pair; the non-short-circuit & evaluates both sides, which makes no difference
            // for two bools.
            if (val != "" & reload)
            {
                // The stored value is a JSON array of IndicatorInfo written by
                // SaveChartsIndicators.
                IndicatorInfo[] indicatorslist = JArray.Parse(val).ToObject<IndicatorInfo[]>();
                for (int i = 0; i < indicatorslist.Length; i++)
                {
                    try
                    {
                        var info = indicatorslist[i];
                        // An id that is already registered is skipped, so restoring twice creates
                        // no duplicates. The tag is the id with its final character removed, so
                        // "rsi1" gives "rsi".
                        if (!indicatorsInfo.ContainsKey(info.id_indocator))
                        {
                            indicatorsInfo.Add(info.id_indocator, info);
                            string tag = info.id_indocator.Substring(0, info.id_indocator.Length - 1);
                            PrepareIndicator(tag, info, false);
                        }
                    }
                    catch (OverflowException ex)
                    {

                    }
                    catch (NullReferenceException ex)
                    {
                        mass_chart = new List<BarLineChartBase>();
                        indicatorsInfo = new Dictionary<string, IndicatorInfo>();
                        created_indicators = new List<string>();
                    }
                    
                }
                // After restoring, the charts are resized and the scroll view moves down by the
                // height of linearlayoout1_main.
                isresize = true;
                ResizeCharts(true);
                FindViewById<myScrollView>(Resource.Id.scrollView).SmoothScrollTo(0, FindViewById(Resource.Id.linearlayoout1_main).Height);
            }

            // Waits about 40 ms off the UI thread before the label widths below are measured.
            await Task.Run(() =>
            {
                Thread.Sleep(40);
            });

            // maxOffset becomes the widest right-axis label area among all charts, and every chart
            // is padded to it so their plot areas end at the same x. For example, sub-charts
            // needing 40 and 55 with the main chart at 60 get 60 each; with the main chart at 50,
            // all three get 55.
            maxOffset = 0;

            for (int i = 0; i < mass_chart.Count; i++)
            {
                if (mass_chart[i].AxisRight.GetRequiredWidthSpace(mass_chart[i].RendererRightYAxis.PaintAxisLabels) > maxOffset)
                {
                    maxOffset = mass_chart[i].AxisRight.GetRequiredWidthSpace(mass_chart[i].RendererRightYAxis.PaintAxisLabels);
                }
            }
            if ((mChart.AxisRight.GetRequiredWidthSpace(mChart.RendererRightYAxis.PaintAxisLabels) >= maxOffset))
            {
                maxOffset = mChart.AxisRight.GetRequiredWidthSpace(mChart.RendererRightYAxis.PaintAxisLabels);
                for (int i = 0; i < mass_chart.Count; i++)
                {
                    mass_chart[i].ExtraRightOffset = (float)maxOffset;

                }
            }
            else
            {
                mChart.ExtraRightOffset = (float)maxOffset;
                for (int i = 0; i < mass_chart.Count; i++)
                {
                    mass_chart[i].ExtraRightOffset = (float)maxOffset;
                }
            }

            // -100 is a marker value: it is below the 300 needed to start a download and it
            // bypasses the isDownloading reset, so this call only aligns the viewports.
            syncCharts(mChart, -100); 

            await Task.Run(() =>
            {
                Thread.SpinWait(10);
            });

            mChart.Invalidate();

            // Fades the progress overlay to transparent over 150 ms, then hides it and the
            // progress indicator.
            AnimatorSet animatorSet2 = new AnimatorSet();
            animatorSet2.PlayTogether(
            ObjectAnimator.OfFloat(FindViewById(Resource.Id.progresslayout), "alpha", 0.0f)
            );
            animatorSet2.SetDuration(30 * 5);
            animatorSet2.Start();

            animatorSet2.AnimationEnd += (ss, ex) =>
            {
                FindViewById(Resource.Id.progresslayout).Visibility = ViewStates.Gone;
                FindViewById(Resource.Id.loadProgress).Visibility = ViewStates.Gone;
            };
        }

        /// <summary>
        /// Copies mainchart's horizontal zoom and pan to every other chart. It also starts loading
        /// older data when loading is done, fewer than 1500 dates are held, no download is running,
        /// the end has not been reached, the leftmost visible x is at or below 0 and p1 is at least
        /// 300.
        /// </summary>
        public void syncCharts(Chart mainchart, float p1)
        {
            
            Matrix touchmatrix;
            if (isloaded && datelist.Length < 1500)
            {
                if (!isDownloading && mChart.LowestVisibleX <= 0 && p1 >= 300 && !isend)
                {
                    mChart.Stopvelosity = true;
                    isDownloading = true;
                    Download(false, false, false);
                }
                else if (mChart.LowestVisibleX >= 30 && p1 != -100)
                {
                    isDownloading = false;
                }
            }
                
            

            // In an Android Matrix, value 0 is the X scale and value 2 is the X translation; only
            // these are copied, so each chart keeps its own vertical scale and position.
            float[] matrix = new float[9];
            touchmatrix = mainchart.ViewPortHandler.MatrixTouch;
            touchmatrix.GetValues(matrix);

            int count = mass_chart.Count;
            for (int i = 0; i < count; ++i)
            {
                // This local mChart is the sub-chart being updated, not the main chart field.
                BarLineChartBase mChart = mass_chart[i];
                if (mChart != mainchart)
                {
                    // get the matrix touch
                    touchmatrix = (Matrix)mChart.ViewPortHandler.MatrixTouch;

                    float[] matrix1 = new float[9];
                    touchmatrix.GetValues(matrix1);
                    matrix1[0] = matrix[0];
                    matrix1[2] = matrix[2];
                    touchmatrix.SetValues(matrix1);

                    // Refresh applies the edited matrix to the target chart's viewport and redraws
                    // it.
                    mChart.ViewPortHandler.Refresh(touchmatrix, mChart, true);
                }
            }

            // When the source is a sub-chart, the main chart field gets the same X scale and
            // translation.
            if (mainchart != mChart)
            {
                touchmatrix = (Matrix)mChart.ViewPortHandler.MatrixTouch;

                float[] matrix1 = new float[9];
                touchmatrix.GetValues(matrix1);
                matrix1[0] = matrix[0];
                matrix1[2] = matrix[2];
                touchmatrix.SetValues(matrix1);

                mChart.ViewPortHandler.Refresh(touchmatrix, mChart, true);
            }
                
        }

        /// <summary>
        /// The icon's Tag stores the mode (0 for line, 1 for candles) and must be a boxed int. Each
        /// call flips which of the two main data sets is visible.
        /// </summary>
        void ChangeChartType(ImageView text)
        {
            if (mChart != null)
            {
                if ((int)text.Tag == 0)
                {
                    text.Tag = 1;
                    text.SetImageResource(Resource.Drawable.barchart);
                    ((CandleDataSet)candleData.GetDataSetByIndex(0)).Visible = true;
                    ((LineDataSet)lineData.GetDataSetByIndex(0)).Visible = false;
                    
                }
                else
                {
                    text.SetImageResource(Resource.Drawable.candleicon);
                    ((CandleDataSet)candleData.GetDataSetByIndex(0)).Visible = false;
                    ((LineDataSet)lineData.GetDataSetByIndex(0)).Visible = true;
                    text.Tag = 0;
                }

                mChart.Invalidate();
            }
        }

        /// <summary>
        /// Switching the period saves it as "timeframe", restarts the 30-second checkNewEntry
        /// timer, shows the progress overlay and reloads the data in full with Download(true, ...).
        /// </summary>
        public void ChangePeriod(string text, string type, int id)
        {
            // text - текст для отображения, Type - сам период, id - иконка периода
            if (mChart != null)
            {
                FindViewById<ModalLayout>(Resource.Id.modalLayout).hideModalView(200, true);
                FindViewById<TextView>(Resource.Id.periodname).Text = text;

                FindViewById<TextView>(Resource.Id.periodname).SetCompoundDrawablesWithIntrinsicBounds(0, id, 0, 0);
                ((ImageView)FindViewById<AppCompatImageView>(Resource.Id.periodicon)).SetImageResource(id);
                this.type = type;
                PreferenceManager.GetDefaultSharedPreferences(this).Edit().PutString("timeframe", type).Apply();
                // Dispose is called without a null check, so the timer must already exist when the
                // period changes.
                timer.Dispose();
                TimerCallback checkentry = new TimerCallback(checkNewEntry);
                timer = new System.Threading.Timer(checkentry, null, 30000, 30000);

                // The fade in LoadSaveIndicators left the overlay at alpha 0 and Gone, so both are
                // restored before it is shown again.
                FindViewById(Resource.Id.progresslayout).Alpha = 1f;
                FindViewById(Resource.Id.progresslayout).Visibility = ViewStates.Visible;
                mChart.Stopvelosity = true;
                Download(true, false, false);
            }

        }

        /// <summary>
        /// Builds the list to save from the sub-charts first, by IdChart, and then from the overlay
        /// line sets; ids with no IndicatorInfo are skipped.
        /// </summary>
        void SaveChartsIndicators()
        {
            try
            {
                var prefManager = PreferenceManager.GetDefaultSharedPreferences(this);
                ISharedPreferencesEditor editor = prefManager.Edit();
                IList set = ((CombinedData)mChart.Data).LineData.DataSets;
                List<IndicatorInfo> indicatorslist = new List<IndicatorInfo>();
                for (int i = 0; i < mass_chart.Count; i++)
                {
                    try
                    {
                        BarLineChartBase chart = mass_chart[i];
                        indicatorslist.Add(indicatorsInfo[chart.IdChart]);
                    }
                    catch (KeyNotFoundException ex)
                    {

                    }
                }


                // Starts at 1 to skip the price line. An indicator spread over several sets shares
                // one label, so the Contains check keeps it from being added more than once.
                for (int i = 1; i < set.Count; i++)
                {
                    try
                    {
                        LineDataSet line = (LineDataSet)set[i];
                        if (line.Label != "Dat" && !indicatorslist.Contains(indicatorsInfo[line.Label]))
                        {
                            indicatorslist.Add(indicatorsInfo[line.Label]);
                        }
                    }
                    catch (KeyNotFoundException ex)
                    {

                    }
                }
                // The key escapes '#' in the pair as "%23", as LoadSaveIndicators reads it.
                editor.PutString("indicators" + pair.Replace("#", "%23"), JArray.FromObject(indicatorslist).ToString());
                // If the main chart or its data is missing, the NullReferenceException is
                // swallowed and nothing is written.
                editor.Apply();
            }
            catch (NullReferenceException)
            {

            }
        }

        /// <summary>
        /// Saves the indicators every time the activity stops, so the next LoadSaveIndicators with
        /// reload set can restore them.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                SaveChartsIndicators();
            }
            catch (NullReferenceException ex)
            {

            }

            System.GC.Collect();
            base.OnStop();
        }

        /// <summary>
        /// Disposes the refresh timer, then clears the click listeners; whether periodname has a
        /// listener is taken to mean the whole set was attached.
        /// </summary>
        protected override void OnDestroy()
        {
            if (timer != null)
            {
                timer.Dispose();
            }
            if (FindViewById(Resource.Id.periodname).HasOnClickListeners)
            {
                FindViewById(Resource.Id.changetype).SetOnClickListener(null);
                FindViewById(Resource.Id.closeView).SetOnClickListener(null);
                FindViewById(Resource.Id.openperiodlayout).SetOnClickListener(null);
                FindViewById(Resource.Id.periodname).SetOnClickListener(null);
                FindViewById(Resource.Id.indicatorslist).SetOnClickListener(null);
                FindViewById(Resource.Id.periodicon).SetOnClickListener(null);
                FindViewById(Resource.Id.openIndicatorslist).SetOnClickListener(null);
                FindViewById(Resource.Id.closeperiod).SetOnClickListener(null);
                FindViewById(Resource.Id.closeindicatorslist).SetOnClickListener(null);
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Passes through to the shared ModalLayout with a fixed last argument of 0.
        /// </summary>
        public void createModalView(AndroidX.CoordinatorLayout.Widget.CoordinatorLayout view, Action<int> action, Action actionOnEnd)
        {
            FindViewById<ModalLayout>(Resource.Id.modalLayout).createModalView(view, action, actionOnEnd, 0d);
        }

        /// <summary>
        /// Hides the shared modal over 180 ms, compared with 200 ms when a period is picked.
        /// </summary>
        public void closeModalView()
        {
            FindViewById<ModalLayout>(Resource.Id.modalLayout).hideModalView(180, true);
        }
    }
}
