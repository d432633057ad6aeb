/*
 * Handles taps, value selections and gestures for a full-screen candle chart (mChart) and the
 * indicator sub-charts listed in mass_chart. Taps on toolbar views inflate a bottom-sheet layout,
 * darken the navigation bar and hand the sheet to createModalView along with an action that resets
 * the bar color. The sheet is then passed to framecontroller or GetInfo to fill. A selection on
 * the main chart highlights the same x on every sub-chart and writes its values, colored from
 * indicatorsInfo, into that sub-chart's scroller panel. A selection raised by a sub-chart does the
 * same through valueSelectedMainChart. Drags and zooms are forwarded to syncCharts. A sub-chart
 * takes part in all of this only after CreateChartIndicator has configured it and added it to
 * mass_chart.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using AndroidX.Core.View;
using AndroidX.Core.Content;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.RecyclerView.Widget;

using Google.Android.Material.BottomSheet;

using MikePhil.Charting.Charts;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Formatter;

using bridarex.Services;
using bridarex.Models;


namespace bridarex
{
    public partial class FullScreenChartView : Activity, MikePhil.Charting.Interfaces.ICustomGraphicChangeListener, iGraphicControl, View.IOnClickListener, View.IOnTouchListener, MikePhil.Charting.Listener.IOnChartValueSelectedListenerSupport, MikePhil.Charting.Listener.IOnChartGestureListenerSupport, MyAnimatorListener, chartCallback
    {
        public void OnClick(View v)
        {
            // A NullReferenceException in any branch ends the handler silently, so steps after the
            // failing call are skipped. One example is a sheet layout without an expected child
            // view. Any navigation bar color already applied stays in place.
            try { 
            // One TypedValue is shared by the immediate lookup and by the lambda handed to
            // createModalView. The lambda captures this same instance and overwrites its contents
            // whenever it runs.
            TypedValue typedValue = new TypedValue(); 
            switch (v.Id)
            {
                case Resource.Id.type_chart:
                    ChangeChartType((ImageView)FindViewById(Resource.Id.changetype));
                    break;
                // Both timer labels open the same interval sheet.
                case Resource.Id.tx_timer1:
                case Resource.Id.tx_timer2:
                    View interval_view = LayoutInflater.From(this).Inflate(Resource.Layout.view_bottomsheetintervallayout, null);
                    // ResolveAttribute with resolveRefs true follows theme references down to a
                    // final value, whose Data is used as an ARGB color int.
                    Theme.ResolveAttribute(Resource.Attribute.no_moving_white_panel, typedValue, true);
                    Window.SetNavigationBarColor(new Color(typedValue.Data));
                    // The cast uses 'as', so a layout whose root is not a CoordinatorLayout
                    // reaches createModalView as null instead of throwing here. The action
                    // resolves moving_white_panel_background and applies it to the navigation bar.
                    createModalView(interval_view as CoordinatorLayout, null, new Action(() =>
                    {
                        Theme.ResolveAttribute(Resource.Attribute.moving_white_panel_background, typedValue, true);
                        Window.SetNavigationBarColor(new Color(typedValue.Data));
                    }));
                    // The sheet is filled only after createModalView has been given it, so the
                    // controller works on the instance that is shown.
                    framecontroller.initInterval(this, interval_view);
                    break;
                case Resource.Id.custom_land_indicators:
                    View indicator_view = LayoutInflater.From(this).Inflate(Resource.Layout.view_simplelandindicators, null);
                    Theme.ResolveAttribute(Resource.Attribute.no_moving_white_panel, typedValue, true);
                    Window.SetNavigationBarColor(new Color(typedValue.Data));
                    createModalView(indicator_view as CoordinatorLayout, null, new Action(() =>
                    {
                        Theme.ResolveAttribute(Resource.Attribute.moving_white_panel_background, typedValue, true);
                        Window.SetNavigationBarColor(new Color(typedValue.Data));
                    }));
                    framecontroller.initLandIndicators(this, indicator_view);
                    break;
                // This branch inflates the same view_simpleindicator layout as custom_figures and
                // then sets its three section titles explicitly.
                case Resource.Id.custom_indicators:    
                    Theme.ResolveAttribute(Resource.Attribute.no_moving_white_panel, typedValue, true);
                    Window.SetNavigationBarColor(new Color(typedValue.Data));
                    View indicator_view2 = LayoutInflater.From(this).Inflate(Resource.Layout.view_simpleindicator, null);
                    createModalView(indicator_view2 as CoordinatorLayout, null, new Action(() =>
                    {
                        Theme.ResolveAttribute(Resource.Attribute.moving_white_panel_background, typedValue, true);
                        Window.SetNavigationBarColor(new Color(typedValue.Data));
                    }));
                    indicator_view2.FindViewById<TextView>(Resource.Id.name_favourite_mark).SetText(Resource.String.txt_favourite_indicator_title);
                    indicator_view2.FindViewById<TextView>(Resource.Id.name_top_indicator).SetText(Resource.String.txt_top_indicator_title);
                    indicator_view2.FindViewById<TextView>(Resource.Id.name_recent_indicator).SetText(Resource.String.txt_last_indicator_title);
                    framecontroller.initIndicators(this, indicator_view2);
                    break;
                case Resource.Id.custom_land_options_chart:
                case Resource.Id.custom_land_options_chart2:
                    View opt_chart_sheet;
                    // Portrait orientation inflates view_landchartoptionslayout and any other
                    // orientation inflates view_land_option_chart. Both must contain
                    // txt_currency_pair and txt_ochl_candle.
                    if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait) {
                        opt_chart_sheet = LayoutInflater.From(this).Inflate(Resource.Layout.view_landchartoptionslayout, null);
                    } else {
                        opt_chart_sheet = LayoutInflater.From(this).Inflate(Resource.Layout.view_land_option_chart, null);
                    }
                    Theme.ResolveAttribute(Resource.Attribute.no_moving_white_panel, typedValue, true);
                    Window.SetNavigationBarColor(new Color(typedValue.Data));
                    createModalView(opt_chart_sheet as CoordinatorLayout, null, new Action(() =>
                    {
                        Theme.ResolveAttribute(Resource.Attribute.moving_white_panel_background, typedValue, true);
                        Window.SetNavigationBarColor(new Color(typedValue.Data));
                    }));
                    ((TextView)opt_chart_sheet.FindViewById(Resource.Id.txt_currency_pair)).Text = ((TextView)FindViewById(Resource.Id.instrument_name)).Text;
                    // Shows the newest candle of the first data set. For example, with 120 entries
                    // it reads index 119.
                    if (candleData != null) {
                        CandleDataSet candledataSet = (CandleDataSet)candleData.GetDataSetByIndex(0);
                        CandleEntry candlel = (CandleEntry)candledataSet.GetEntryForIndex(candledataSet.EntryCount - 1);
                        ((TextView)opt_chart_sheet.FindViewById(Resource.Id.txt_ochl_candle)).Text = "O: " + candlel.Open.ToString() + "   H: " + candlel.High.ToString() + "   L: " + candlel.Low.ToString() + "    C: " + candlel.Close.ToString();
                    }
                    // GetInfo receives whichever of the two layouts was inflated.
                    GetInfo(opt_chart_sheet);
                    break;
                case Resource.Id.custom_favourite_mark:
                    // The favourite-mark button reuses the land-indicator layout but fills it with
                    // figures, not indicators.
                    View figure_view = LayoutInflater.From(this).Inflate(Resource.Layout.view_simplelandindicators, null);
                    Theme.ResolveAttribute(Resource.Attribute.no_moving_white_panel, typedValue, true);
                    Window.SetNavigationBarColor(new Color(typedValue.Data));
                    createModalView(figure_view as CoordinatorLayout, null, new Action(() =>
                    {
                        Theme.ResolveAttribute(Resource.Attribute.moving_white_panel_background, typedValue, true);
                        Window.SetNavigationBarColor(new Color(typedValue.Data));
                    }));
                    framecontroller.initLandFigures(this, figure_view);
                    break;
                case Resource.Id.custom_figures:
                    Theme.ResolveAttribute(Resource.Attribute.no_moving_white_panel, typedValue, true);
                    Window.SetNavigationBarColor(new Color(typedValue.Data));
                    View figure_view2 = LayoutInflater.From(this).Inflate(Resource.Layout.view_simpleindicator, null);
                    createModalView(figure_view2 as CoordinatorLayout, null, new Action(() =>
                    {
                        Theme.ResolveAttribute(Resource.Attribute.moving_white_panel_background, typedValue, true);
                        Window.SetNavigationBarColor(new Color(typedValue.Data));
                    }));
                    framecontroller.initFigures(this, figure_view2);
                    break;
            }
           }  catch (NullReferenceException) { }
        }

        /// <summary>
        /// Resets both OHLC panels to the newest candle, the same text OnClick writes into the
        /// options sheet. candleData is dereferenced without the null check that OnClick performs.
        /// </summary>
        public void OnNothingSelected()
        {
            CandleDataSet candledataSet = (CandleDataSet)candleData.GetDataSetByIndex(0);
            CandleEntry candlel = (CandleEntry)candledataSet.GetEntryForIndex(candledataSet.EntryCount - 1);
            FindViewById<TextView>(Resource.Id.top_panel_text).Text = "O: " + candlel.Open.ToString() + "   H: " + candlel.High.ToString() + "   L: " + candlel.Low.ToString() + "    C: " + candlel.Close.ToString();
            FindViewById<TextView>(Resource.Id.bottom_panel_text).Text = FindViewById<TextView>(Resource.Id.top_panel_text).Text;
        }

        /// <summary>
        /// Runs when a value on the main chart is picked. It mirrors the x position onto each
        /// sub-chart and rebuilds each sub-chart's value label. It then shows the candle at that x
        /// in the top and bottom panels.
        /// </summary>
        public void OnValueSelected(Entry e, MikePhil.Charting.Highlight.Highlight h)
        {
            // While graphics is set, the horizontal value line is hidden once a value is selected.
            if (graphics != null) {
                FindViewById(Resource.Id.horizontal_value_line).Visibility = ViewStates.Gone;                    
            }

            int chartCount = mass_chart.Count;
            for (int i = 0; i < chartCount; i++) {
                var chart = mass_chart[i];
                // The y is NaN so the highlight is placed by x alone. Data index 0 targets the
                // first data kind in the combined data.
                chart.HighlightValue(new MikePhil.Charting.Highlight.Highlight(e.GetX(), float.NaN, 0){ DataIndex = 0 });
                TextView chart_indicator_scroller_panel = ((View)chart.Parent).FindViewById<TextView>(Resource.Id.indicator_scroller_panel);

                // Each value is appended followed by one space. With N values the string therefore
                // ends with a space and splits into N+1 pieces, the last of them empty.
                string indicator_text = "";
                LineData lineData = ((CombinedData)chart.Data).LineData;
                BarData barData = ((CombinedData)chart.Data).BarData;

                if (lineData != null)
                {
                    int lineDataCount = lineData.DataSetCount;
                    for (int j = 0; j < lineDataCount; j++)
                    {
                        // Null data sets are skipped here, so they add no value and shift later
                        // values left.
                        if (lineData.GetDataSetByIndex(j) != null)
                        {
                            // Looks up the entry at the selected x in each line data set. The
                            // second argument is the y used to pick between entries that share
                            // that x.
                            float val = ((Entry)((LineDataSet)lineData.GetDataSetByIndex(j)).GetEntryForXValue(e.GetX(), 0f)).GetY();
                            // Values with magnitude 10 or more get two decimals, smaller ones
                            // four. For example, 123.456 gives "123.46", -15 gives "-15.00" and
                            // 0.123456 gives "0.1235".
                            if (Math.Abs(val) >= 10)
                            {
                                indicator_text += String.Format("{0:0.00}", val) + " ";
                            }
                            else
                            {
                                indicator_text += String.Format("{0:0.0000}", val) + " ";
                            }
                        }
                    }
                }
 
                if (barData != null)
                {
                    // Only the first bar data set contributes a value, placed after all line
                    // values.
                    float val = ((BarEntry)((BarDataSet)barData.GetDataSetByIndex(0)).GetEntryForXValue(e.GetX(), 0f)).GetY();
                    if (Math.Abs(val) >= 10)
                    {
                        indicator_text += String.Format("{0:0.00}", val) + " ";
                    }
                    else
                    {
                        indicator_text += String.Format("{0:0.0000}", val) + " ";
                    }
                }
                
                string txt_label = indicator_text;
                Android.Text.SpannableString label_span = new Android.Text.SpannableString(txt_label);
                // The chart's IdChart must have an entry in indicatorsInfo before any selection
                // reaches this chart.
                IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];
                // Coloring depends on the piece count. 2 means one value, 3 means two values and 4
                // means three values. An empty label (1 piece) or four or more values (5+ pieces)
                // get no color.
                String[] split = txt_label.Split(' ');
                if (split.Length == 2)
                {
                    label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_line)), 0, split[0].Length, 0);
                }
                if (split.Length == 3)
                {
                    label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_line)), 0, split[0].Length, 0);
                    // The second span starts at the separating space and runs to the end of the
                    // second value. For "1.2345 0.5000 ", the first span covers 0–6 and the second
                    // covers 6–13.
                    label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_long)), split[0].Length, split[1].Length + 1 + split[0].Length, 0);
                }
                if (split.Length == 4)
                {
                    // For MACD the colors are reordered: long, short, then line. Otherwise the
                    // order is line, long, short.
                    if (indicatorInfo.id_indocator.Contains("macd"))
                    {
                        label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_long)), 0, split[0].Length, 0);
                        label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_short)), split[0].Length, split[1].Length + 1 + split[0].Length, 0);
                        label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_line)), split[0].Length + split[1].Length + 1, split[0].Length + split[1].Length + 2 + split[2].Length, 0);
                    } else
                    {
                        label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_line)), 0, split[0].Length, 0);
                        label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_long)), split[0].Length, split[1].Length + 1 + split[0].Length, 0);
                        // The third span covers the second space and the third value. With three
                        // six-character values it runs from 13 to 20.
                        label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_short)), split[0].Length + split[1].Length + 1, split[0].Length + split[1].Length + 2 + split[2].Length, 0);
                    }
                }
                chart_indicator_scroller_panel.TextFormatted = label_span;
            }

            // The x is truncated to a candle index, so 42.7 reads entry 42. This assumes candle x
            // values equal their positions in the data set. The guard skips selections beyond the
            // last candle.
            var candleSet = (CandleDataSet)candleData.GetDataSetByIndex(0);
            if (candleSet.EntryCount > (int)e.GetX())
            {
                CandleEntry candle = (CandleEntry)candleSet.GetEntryForIndex((int)e.GetX());
                FindViewById<TextView>(Resource.Id.top_panel_text).Text = "O: " + candle.Open.ToString() + "   H: " + candle.High.ToString() + "   L: " + candle.Low.ToString() + "    C: " + candle.Close.ToString();
                FindViewById<TextView>(Resource.Id.bottom_panel_text).Text = FindViewById<TextView>(Resource.Id.top_panel_text).Text;
            }
        }

        public void OnChartGestureEnd(MotionEvent p0, MikePhil.Charting.Listener.ChartTouchListener.ChartGesture p1)
        {
        }

        /// <summary>
        /// The horizontal drag distance is forwarded so the sub-charts follow the main chart.
        /// </summary>
        public void OnChartTranslate(MotionEvent p0, float p1, float p2)
        { 
            syncCharts(mChart, p1); 
        }

        public void OnChartDoubleTapped(MotionEvent p0)
        {
        }

        public void OnChartFling(MotionEvent p0, MotionEvent p1, float p2, float p3)
        {
        }

        public void OnChartGestureStart(MotionEvent p0, MikePhil.Charting.Listener.ChartTouchListener.ChartGesture p1)
        {
        }

        public void OnChartLongPressed(MotionEvent p0)
        {
        }

        public void OnChartScale(MotionEvent p0, float p1, float p2)
        {
            // After each zoom step the x range is reset to count + scaleOffset, the same maximum
            // given to every sub-chart in CreateChartIndicator.
            mChart.XAxis.AxisMaximum = count + scaleOffset;
            // Passes the fixed value -100 instead of a drag distance.
            syncCharts(mChart, -100);
        }

        public void OnChartSingleTapped(MotionEvent p0)
        {
        }
        public void invalidatechart()
        {
            mChart.Invalidate();
        }

        /// <summary>
        /// Handles a selection from a sub-chart, passed in as chart. It looks up the main chart's
        /// line entry at the same x and highlights it at that entry's real y. It then highlights
        /// that x on every other sub-chart and rebuilds every sub-chart's label. This includes the
        /// source chart, which keeps its own highlight. Unlike OnValueSelected, null line data sets
        /// are not skipped and MACD colors are not reordered.
        /// </summary>
        public void valueSelectedMainChart(Entry entry, Chart chart)
        {
            var e = mChart.LineData.GetEntryForHighlight(new MikePhil.Charting.Highlight.Highlight(entry.GetX(), float.NaN, 0) { DataIndex = 0 });
            mChart.HighlightValue(new MikePhil.Charting.Highlight.Highlight(e.GetX(), e.GetY(), 0) { DataIndex = 0 });

            int chartCount = mass_chart.Count;
            for (int i = 0; i < chartCount; i++)
            {
                var ch1 = mass_chart[i];
                TextView chart_indicator_scroller_panel = ((View)ch1.Parent).FindViewById<TextView>(Resource.Id.indicator_scroller_panel);
                string indicator_text = "";
                LineData lineData = ((CombinedData)ch1.Data).LineData;
                BarData barData = ((CombinedData)ch1.Data).BarData;
                bool isChartGesture = false;
                if (lineData != null)
                {
                    int lineDataCount = lineData.DataSetCount;
                    for (int j = 0; j < lineDataCount; j++)
                    {
                        float val = ((Entry)((LineDataSet)lineData.GetDataSetByIndex(j)).GetEntryForXValue(entry.GetX(), 0f)).GetY();
                        // A sub-chart is highlighted once, on its first line data set.
                        // isChartGesture stops the bar branch below from highlighting the same
                        // chart again when the chart has both line and bar data.
                        if (j == 0 && ch1 != chart)
                        {
                            ch1.HighlightValue(new MikePhil.Charting.Highlight.Highlight(entry.GetX(), float.NaN, 0){ DataIndex = 0 });
                            isChartGesture = true;
                        }
                        if (Math.Abs(val) >= 10)
                        {
                            indicator_text += String.Format("{0:0.00}", val) + " ";
                        } else
                        {
                            indicator_text += String.Format("{0:0.0000}", val) + " ";
                        }
                    }
                }

                if (barData != null)
                {
                    float val = ((BarEntry)((BarDataSet)barData.GetDataSetByIndex(0)).GetEntryForXValue(entry.GetX(), 0f)).GetY();
                    // Charts with only bar data are highlighted here instead.
                    if (ch1 != chart && !isChartGesture)
                    {
                        ch1.HighlightValue(new MikePhil.Charting.Highlight.Highlight(entry.GetX(), float.NaN, 0){ DataIndex = 0 });
                    }
                    if (Math.Abs(val) >= 10)
                    {
                        indicator_text += String.Format("{0:0.00}", val) + " ";
                    } else
                    {
                        indicator_text += String.Format("{0:0.0000}", val) + " ";
                    }
                }

                string txt_label = indicator_text;
                Android.Text.SpannableString label_span = new Android.Text.SpannableString(txt_label);
                IndicatorInfo indicatorInfo = indicatorsInfo[ch1.IdChart];
                String[] split = txt_label.Split(' ');
                if (split.Length == 2)
                {
                    label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_line)), 0, split[0].Length, 0);
                }
                if (split.Length == 3)
                {
                    label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_line)), 0, split[0].Length, 0);
                    label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_long)), split[0].Length, split[1].Length + 1 + split[0].Length, 0);
                }
                if (split.Length == 4)
                {
                    label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_line)), 0, split[0].Length, 0);
                    label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_long)), split[0].Length, split[1].Length + 1 + split[0].Length, 0);
                    label_span.SetSpan(new Android.Text.Style.ForegroundColorSpan(new Color(indicatorInfo.color_short)), split[0].Length + split[1].Length + 1, split[0].Length + split[1].Length + 2 + split[2].Length, 0);
                }

                chart_indicator_scroller_panel.TextFormatted = label_span;
            }
        }
        /// <summary>
        /// Handler that closes the activity's current dialog.
        /// </summary>
        private void Dialog_DismissEvent_Form_Back(object sender, EventArgs e)
        {
            dialog.Dismiss();
        }

        //job methods
        private void CreateChartIndicator(BarLineChartBase chart)
        {
            // A single IndicatorListener receives both value selections and gestures for this
            // chart.
            IndicatorListener listener = new IndicatorListener(chart, this);
            chart.SetOnChartValueSelectedListener(listener);
            chart.SetDrawGridBackground(false);
            chart.SetDrawBorders(false);
            chart.Description.Enabled = false;
            chart.SetTouchEnabled(true);
            chart.DragEnabled = true;
            chart.SetDrawMarkers(true);
            chart.OnChartGestureListener = listener;
            // SetScaleEnabled(false) turns off scaling on both axes. The next two lines then turn
            // X scaling back on, so this call must come first.
            chart.SetScaleEnabled(false);
            chart.ScaleYEnabled = false;
            chart.ScaleXEnabled = true;
            chart.AutoScaleMinMaxEnabled = true;
            chart.KeepPositionOnRotation = true;
            // A maximum Y scale of 1 keeps the viewport from zooming vertically.
            chart.ViewPortHandler.SetMaximumScaleY(1);
            chart.ExtraTopOffset = 0;
            chart.ExtraLeftOffset = 0;
            chart.MinOffset = 0;
            chart.ExtraBottomOffset = 0;
            chart.SetPinchZoom(true);
            chart.DoubleTapToZoomEnabled = false;
            chart.DragDecelerationEnabled = true;
            chart.DragDecelerationFrictionCoef = 0.69f;
            chart.Legend.Enabled = false;
            chart.ForceRightOffset = true;

            XAxis xAxis = chart.XAxis;
            xAxis.Position = XAxis.XAxisPosition.BottomInside;
            xAxis.SetDrawLabels(false);
            xAxis.YOffset = 13;
            xAxis.EnableGridDashedLine(3, 2, 1);
            // Copying the label count from mChart requires the main chart to be configured before
            // any sub-chart.
            xAxis.LabelCount = mChart.XAxis.LabelCount;
            xAxis.AxisMinimum = 0f;
            // The x range matches the main chart's range so that positions line up when syncCharts
            // moves the charts together.
            xAxis.AxisMaximum = count + scaleOffset;
            xAxis.GridColor = (int)new Color(66, 73, 84);

            YAxis leftAxis = chart.AxisLeft;
            leftAxis.SetDrawLabels(false);
            leftAxis.SetDrawAxisLine(false);
            leftAxis.SetDrawGridLines(false);

            YAxis rightAxis = chart.AxisRight;
            rightAxis.Position = YAxis.YAxisLabelPosition.OutsideChart;
            rightAxis.ValueFormatter = new YFormattedValue();
            rightAxis.GridColor = (int)new Color(66, 73, 84);
            rightAxis.EnableGridDashedLine(3, 2, 1);
            rightAxis.LabelCount = 4;
            // This sets a property on the main chart, not on the chart being configured, and it is
            // repeated on every call.
            mChart.FillColorofSignalLebel = (int)Color.White;

            // White axis text is used for the dark theme and black for any other theme.
            if (Manager_Configuration.user_Settings.tema == Resource.Style.UserThemeDark)
            {
                xAxis.TextColor = ContextCompat.GetColor(this, Resource.Color.white);
                rightAxis.TextColor = ContextCompat.GetColor(this, Resource.Color.white);
            }
            else
            {
                rightAxis.TextColor = ContextCompat.GetColor(this, Resource.Color.black);
                xAxis.TextColor = ContextCompat.GetColor(this, Resource.Color.black);
            }

            rightAxis.TextSize = Resources.GetFloat(Resource.Dimension.font_size_s);
            // A granularity of 0.0001 keeps the right-axis label step from dropping below 0.0001,
            // in line with the four-decimal formatting used for small values.
            rightAxis.Granularity = 0.0001f;

            // Adding the chart to mass_chart is what makes it receive highlights and label updates
            // from OnValueSelected and valueSelectedMainChart.
            mass_chart.Add(chart);            
        }
    }
}
