/*
 * Builds the lower oscillator panels of the full-screen chart and sizes the panels that hold them.
 * Each *Create method reads the panel's IndicatorInfo by the chart's IdChart and takes the first
 * data set of candleData as input. The method then either builds fresh chart data (with_set false)
 * or hands the panel's existing data set back to IndicatorUtil to be refilled (with_set true). So
 * the candle data and the panel's IndicatorInfo entry must exist before either path runs, and the
 * refill path needs data already attached by an earlier build. ResizeCharts then divides vertical
 * space among the panels in mass_chart that are not Gone, using the shared isresize flag to
 * remember whether a single panel was last given the full height.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using Java.Net;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Formatter;
using MikePhil.Charting.Highlight;
using MikePhil.Charting.Interfaces;
using MikePhil.Charting.Interfaces.Datasets;
using MikePhil.Charting.Listener;
using bridarex.Services;
using Newtonsoft.Json;
using Org.Json;
using System;
using System.Timers;
using Uri = Android.Net.Uri;
using MikePhil.Charting.Interfaces.Dataprovider;

namespace bridarex
{
    public partial class FullScreenChartView : Activity, ICustomGraphicChangeListener, View.IOnClickListener, View.IOnTouchListener, IOnChartValueSelectedListenerSupport, IOnChartGestureListenerSupport, iGraphicControl, MyAnimatorListener, chartCallback
    {
        #region indicator
        /// <summary>
        /// Rate-of-change panel. With with_set false it builds a new CombinedData around one line
        /// set; with with_set true it passes line set 0 of the panel's current data so the chart
        /// keeps its data object.
        /// </summary>
        void ROCCreate(MikePhil.Charting.Charts.BarLineChartBase chart, bool with_set)
        {
            // A panel whose IdChart has no entry in indicatorsInfo fails here, before any data is
            // touched.
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];

            LineDataSet set = null;
            var list = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;

            if (!with_set)
            {
                // A null target asks IndicatorUtil for a new set; its visibility flag is copied
                // from the settings before it is wrapped.
                set = IndicatorUtil.culculate_ROC(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, null);
                set.Visible = indicatorInfo.visible_line;
                var d = new CombinedData();
                d.SetData(new LineData(set));
                chart.Data = d;

                // A hidden line collapses the whole panel (Gone, not Invisible), so ResizeCharts
                // stops counting it.
                if (indicatorInfo.visible_line)
                {
                    chart.Visibility = ViewStates.Visible;
                }
                else
                {
                    chart.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                // The cast assumes the chart already holds a CombinedData whose line data has at
                // least one set, as the with_set false path leaves it.
                IndicatorUtil.culculate_ROC(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, (LineDataSet)((CombinedData)chart.Data).LineData.GetDataSetByIndex(0));
            }

            // Uses the class-level count (the candle count), padded by scaleOffset so the last
            // value is not drawn against the right edge.
            chart.XAxis.AxisMaximum = count + scaleOffset;
        }
        /// <summary>
        /// Williams %R panel; same build/refill split as ROCCreate, but the returned set is kept on
        /// both paths because limit lines are attached afterwards.
        /// </summary>
        void WRCreate(MikePhil.Charting.Charts.BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];

            LineDataSet set = null;
            var list = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            if (!with_set)
            {
                set = IndicatorUtil.culculate_WilliamsR(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, null);
                set.Visible = indicatorInfo.visible_line;
                var d = new CombinedData();
                d.SetData(new LineData(set));
                chart.Data = d;

                if (indicatorInfo.visible_line)
                {
                    chart.Visibility = ViewStates.Visible;
                }
                else
                {
                    chart.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                set = IndicatorUtil.culculate_WilliamsR(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, (LineDataSet)((CombinedData)chart.Data).LineData.GetDataSetByIndex(0));
            }

            chart.XAxis.AxisMaximum = count + scaleOffset;
            // Guide lines at -20 and -80; on the refill path they are set again on the reused set.
            set.LimitLines =(new LimitLines(-20f, -80f));
            // Alpha 20 out of 255 gives a faint white for the guide lines.
            set.ColorLimitLines = Color.Argb(20, 255, 255, 255);
            set.NotifyDataSetChanged();
        }
        /// <summary>
        /// Commodity Channel Index panel; like WRCreate it keeps the returned set on both paths so
        /// it can receive limit lines.
        /// </summary>
        void CCICreate(MikePhil.Charting.Charts.BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];

            LineDataSet set = null;
            var list = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            if (!with_set)
            {
                set = IndicatorUtil.culculate_CCI(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, null);
                set.Visible = indicatorInfo.visible_line;
                var d = new CombinedData();
                d.SetData(new LineData(set));
                chart.Data = d;

                if (indicatorInfo.visible_line)
                {
                    chart.Visibility = ViewStates.Visible;
                }
                else
                {
                    chart.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                set = IndicatorUtil.culculate_CCI(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, (LineDataSet)((CombinedData)chart.Data).LineData.GetDataSetByIndex(0));
            }

            chart.XAxis.AxisMaximum = count + scaleOffset;
            // CCI guides sit symmetrically at +100 and -100, in the same faint white.
            set.LimitLines = (new LimitLines(100f, -100f));
            set.ColorLimitLines = Color.Argb(20, 255, 255, 255);
        }
        /// <summary>
        /// Stochastic panel. IndicatorUtil returns a whole CombinedData with two lines, one drawn
        /// with the *_line settings and one with the *_long settings, and period_short is passed in
        /// as well.
        /// </summary>
        void StochasticCreate(MikePhil.Charting.Charts.BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];

            CombinedData combined = null;//StochasticOscillator
            var list = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;

            if (!with_set)
            {
                // 80 and 20 are passed as the upper and lower levels, and each line's own
                // visibility is handed to the calculation instead of being set here.
                combined = IndicatorUtil.culculate_Stochastic(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.period_short, indicatorInfo.period_long, indicatorInfo.color_long, indicatorInfo.color_line, indicatorInfo.width_line, indicatorInfo.width_long, 80f, 20f, indicatorInfo.visible_line, indicatorInfo.visible_long, null);
                chart.Data = combined;
                // The panel stays shown while either of its two lines is visible; only both hidden
                // collapses it.
                if (indicatorInfo.visible_line || indicatorInfo.visible_long)
                {
                    chart.Visibility = ViewStates.Visible;
                }
                else
                {
                    chart.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                // Refill path passes the panel's whole CombinedData, not a single line set.
                IndicatorUtil.culculate_Stochastic(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.period_short, indicatorInfo.period_long, indicatorInfo.color_long, indicatorInfo.color_line, indicatorInfo.width_line, indicatorInfo.width_long, 80f, 20f, indicatorInfo.visible_line, indicatorInfo.visible_long, (CombinedData)chart.Data);
            }

            chart.XAxis.AxisMaximum = count + scaleOffset;
        }
        /// <summary>
        /// Relative Strength Index panel; the returned set is kept on both paths so limit lines can
        /// be set.
        /// </summary>
        void RSICreate(MikePhil.Charting.Charts.BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];

            LineDataSet set = null;
            var list = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            if (!with_set)
            {
                set = IndicatorUtil.culculate_RSI(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, null);
                set.Visible = indicatorInfo.visible_line;
                var d = new CombinedData();
                d.SetData(new LineData(set));
                chart.Data = d;

                if (indicatorInfo.visible_line)
                {
                    chart.Visibility = ViewStates.Visible;
                }
                else
                {
                    chart.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                set = IndicatorUtil.culculate_RSI(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, (LineDataSet)((CombinedData)chart.Data).LineData.GetDataSetByIndex(0));
            }

            chart.XAxis.AxisMaximum = count + scaleOffset;
            // RSI guides at 70 and 30.
            set.LimitLines= (new LimitLines(70f, 30f));
            set.ColorLimitLines = Color.Argb(20, 255, 255, 255);
        }
        /// <summary>
        /// Ultimate Oscillator panel; one line computed from three periods (period_line,
        /// period_short, period_long).
        /// </summary>
        void UOCreate(MikePhil.Charting.Charts.BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];

            LineDataSet set = null;
            var list = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            if (!with_set)
            {
                // Only the *_line colour and width apply, since the result is a single line.
                set = IndicatorUtil.culculate_UO(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.period_short, indicatorInfo.period_long, indicatorInfo.color_line, indicatorInfo.width_line, null);
                set.Visible = indicatorInfo.visible_line;
                var d = new CombinedData();
                d.SetData(new LineData(set));
                chart.Data = d;

                if (indicatorInfo.visible_line)
                {
                    chart.Visibility = ViewStates.Visible;
                }
                else
                {
                    chart.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                IndicatorUtil.culculate_UO(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.period_short, indicatorInfo.period_long, indicatorInfo.color_line, indicatorInfo.width_line, (LineDataSet)((CombinedData)chart.Data).LineData.GetDataSetByIndex(0));
            }

            chart.XAxis.AxisMaximum = count + scaleOffset;
        }
        /// <summary>
        /// Momentum panel; besides the period it passes the value of GetTypeIndicator for this
        /// panel's type, on both paths.
        /// </summary>
        void MomentumCreate(MikePhil.Charting.Charts.BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];

            LineDataSet set = null;
            var list = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            if (!with_set)
            {
                set = IndicatorUtil.culculate_Momentum(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, GetTypeIndicator(indicatorInfo.type), null);
                set.Visible = indicatorInfo.visible_line;
                var d = new CombinedData();
                d.SetData(new LineData(set));
                chart.Data = d;

                if (indicatorInfo.visible_line)
                {
                    chart.Visibility = ViewStates.Visible;
                }
                else
                {
                    chart.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                IndicatorUtil.culculate_Momentum(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, GetTypeIndicator(indicatorInfo.type), (LineDataSet)((CombinedData)chart.Data).LineData.GetDataSetByIndex(0));
            }

            chart.XAxis.AxisMaximum = count + scaleOffset;
        }
        /// <summary>
        /// DeMarker panel; same single-line build/refill pattern as ROCCreate.
        /// </summary>
        void DemarkerCreate(MikePhil.Charting.Charts.BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];

            LineDataSet set = null;
            var list = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            if (!with_set)
            {
                set = IndicatorUtil.culculate_DeMarker(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, null);
                set.Visible = indicatorInfo.visible_line;
                var d = new CombinedData();
                d.SetData(new LineData(set));
                chart.Data = d;

                if (indicatorInfo.visible_line)
                {
                    chart.Visibility = ViewStates.Visible;
                }
                else
                {
                    chart.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                IndicatorUtil.culculate_DeMarker(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, (LineDataSet)((CombinedData)chart.Data).LineData.GetDataSetByIndex(0));
            }

            chart.XAxis.AxisMaximum = count + scaleOffset;
        }
        #endregion
        /// <summary>
        /// Sizes the visible indicator panels from the window height. Example: a 1800 px portrait
        /// window gives 1800 / 4.5 = 400, which replaces height_indicators only if larger. One
        /// visible panel gets 400 minus PanelHeight; with two or more visible panels each gets 400
        /// / 2 minus PanelHeight, but only when isresize shows that the single-panel layout was
        /// last applied.
        /// </summary>
        private void ResizeCharts(bool isfirst)
        {
            // This local count shadows the class-level candle count used by the *Create methods.
            int count = 0;
            View chart = null;
            foreach (var item in mass_chart)
            {
                if (isfirst)
                {
                    // On the first layout each panel is also scrolled to XChartMax so it opens at
                    // the latest values.
                    item.MoveViewTo(item.XChartMax, 0,YAxis.AxisDependency.Left);
                }
                if (item.Visibility != ViewStates.Gone)
                {
                    count++;
                    chart = item;
                }
            }
            // With panels present but all hidden, only the container height is reset and no panel
            // is resized.
            if (count == 0 && mass_chart.Count != 0)
            {
                FindViewById<LinearLayout>(Resource.Id.heightlayout).LayoutParameters.Height = height_indicators;
                return;
            }
            // Landscape divides by 4 instead of 4.5, so panels take a larger share of the shorter
            // window.
            float divider = 4.5f;
            if (Resources.Configuration.Orientation != Android.Content.Res.Orientation.Portrait)
            {
                divider = 4;
            }
            int new_height = height_indicators;
            // Uses the window's DecorView height as measured now; before layout this can be 0,
            // leaving height_indicators in place.
            if (((View)this.Window.DecorView).Height / divider > height_indicators)
            {
                new_height = (int)(((View)Window.DecorView).Height / divider);
            }
            // Here chart is the one visible panel found in the loop.
            if (count == 1)
            {
                FindViewById<LinearLayout>(Resource.Id.heightlayout).LayoutParameters.Height = height_indicators;
                // GetDimension returns pixels, so the panel's header height is taken off the
                // panel's own height.
                new_height = (int)(new_height - Resources.GetDimension(Resource.Dimension.PanelHeight));
                // Marks that a single panel now has the full height, so the next call with several
                // visible panels splits the space again.
                isresize = true;
                chart.LayoutParameters.Height = new_height;
                ((View)chart.Parent).LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            }
            else
            {
                // Without isresize set, existing heights are left alone; this branch is also
                // reached with an empty mass_chart, where it only clears the flag.
                if (isresize)
                {
                    // Integer halving happens before the float subtraction. Example: 400 / 2 =
                    // 200, and with a 40 px PanelHeight each panel gets 160.
                    new_height = (int)(new_height / 2 - Resources.GetDimension(Resource.Dimension.PanelHeight));
                    foreach (var item in mass_chart)
                    {
                        if (item.Visibility != ViewStates.Gone)
                        {
                            item.LayoutParameters.Height = (new_height);
                            ((View)item.Parent).LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                        }
                    }
                    isresize = false;
                }
            }
        }
    }
}
