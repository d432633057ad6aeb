/*
 * Builds and refreshes indicator series for the full-screen candle chart. Each method reads the
 * candles from the first data set of candleData and its styling and periods from indicatorsInfo.
 * The overlay methods (Alligator, Envelope, EMA, SMMA) add new line sets to the main chart's
 * LineData when the passed set is null, and otherwise only replace the values of the sets they are
 * given. The sub-chart methods (ATR, ADX, DMI, AO, MACD) look up settings by the chart's IdChart.
 * They either build fresh chart data or pass the chart's existing data to IndicatorUtil, depending
 * on with_set. They then show or hide the chart and set its x maximum to count + scaleOffset.
 */
using Android.App;
using Android.Graphics;
using Android.Views;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using MikePhil.Charting.Interfaces;
using MikePhil.Charting.Interfaces.Datasets;
using MikePhil.Charting.Listener;
using bridarex.Services;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace bridarex
{
    public partial class FullScreenChartView : Activity, ICustomGraphicChangeListener, iGraphicControl,
              View.IOnClickListener, View.IOnTouchListener, IOnChartValueSelectedListenerSupport, IOnChartGestureListenerSupport,
              MyAnimatorListener, chartCallback
    {
        /// <summary>
        /// Draws the three Alligator lines on the main chart. massive[0], massive[1] and massive[2]
        /// feed set1, set2 and set3, which take the line, long and short settings in that order.
        /// Because the method is async void, an exception thrown after the await cannot be caught
        /// by the caller.
        /// </summary>
        private async void AlligatorCreate(LineDataSet set1, LineDataSet set2, LineDataSet set3, string indicator)
        {
            // Throws KeyNotFoundException if no settings are stored under indicator. The same
            // holds for every method here except EMACreate, which stores defaults first.
            IndicatorInfo indicatorInfo = indicatorsInfo[indicator];
            // The periods go in as line, long, short, which is a different order from the MACD
            // call further down.
            var massive = IndicatorUtil.culculate_Alligator(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.period_long,
                   indicatorInfo.period_short);
            // A null set1 means the lines are not on the chart yet, so all three are created and
            // appended. Parameters are passed by value, so after this call the new sets are
            // reachable only through the chart's LineData.
            if (set1 == null)
            {
                LineData data = ((CombinedData)mChart.Data).LineData;
                set1 = new LineDataSet(massive[0], indicatorInfo.id_indocator);
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
                data.AddDataSet(set1);

                set2 = new LineDataSet(massive[1], indicatorInfo.id_indocator);
                set2.SetMode(LineDataSet.Mode.Linear);
                set2.SetDrawIcons(false);
                set2.SetDrawValues(false);
                set2.SetDrawFilled(false);
                set2.SetDrawCircles(false);
                set2.HighlightEnabled = true;
                data.AddDataSet(set2);

                set3 = new LineDataSet(massive[2], indicatorInfo.id_indocator);
                set3.SetMode(LineDataSet.Mode.Linear);
                set3.SetDrawIcons(false);
                set3.SetDrawValues(false);
                set3.SetDrawFilled(false);
                set3.SetDrawCircles(false);
                set3.HighlightEnabled = true;
                // The highlight colour contrasts with the theme: black under AppTheme and white
                // for any other theme. Here it is set only when the sets are created, while
                // Envelope and EMA reapply it on every call.
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;

                    set2.HighLightColor = (int)Color.Black;

                    set3.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;

                    set2.HighLightColor = (int)Color.White;

                    set3.HighLightColor = (int)Color.White;
                }

                data.AddDataSet(set3);
            }
            else
            {
                // On refresh only the values are swapped, so the sets keep their place in LineData
                // and their highlight colour.
                set1.Values = massive[0];
                set2.Values = massive[1];
                set3.Values = massive[2];
            }
            // Styling runs on both paths, so a changed colour, width or visible flag in the
            // settings takes effect on the next refresh.
            set1.Color = indicatorInfo.color_line;
            set1.LineWidth = indicatorInfo.width_line;
            set1.Visible = indicatorInfo.visible_line;

            set2.Color = indicatorInfo.color_long;
            set2.LineWidth = indicatorInfo.width_long;
            set2.Visible = indicatorInfo.visible_long;

            set3.Color = indicatorInfo.color_short;
            set3.LineWidth = indicatorInfo.width_short;
            set3.Visible = indicatorInfo.visible_short;

            ((CombinedData)mChart.Data).NotifyDataChanged();
            // NotifyDataChanged above lets the data recompute its bounds from the new values.
            // Invalidate then requests a redraw of the main chart.
            mChart.Invalidate();


            // The short spin runs on a thread-pool thread, so the method returns to its caller at
            // this await. The axis update and syncCharts below run later, in the continuation.
            await Task.Run(() =>
            {
                System.Threading.Thread.SpinWait(40);
            });

            // Every chart in mass_chart gets the same x maximum, count + scaleOffset. This gives
            // them one shared x range before syncCharts is called with mChart.
            foreach (BarLineChartBase chart in mass_chart)
            {
                chart.XAxis.AxisMaximum = count + scaleOffset;
                chart.Invalidate();
            }
            syncCharts(mChart, -100);
        }
        /// <summary>
        /// Builds a middle SMA line plus an upper and a lower band, each a fixed fraction of the
        /// SMA away from it.
        /// </summary>
        private void EnvelopeCreate(LineDataSet set1, LineDataSet set2, LineDataSet set3, string indicator)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[indicator];
            var massive = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            var massive_candle = new List<CandleEntry>();
            var massive_l = new List<Entry>();
            var massive_l2 = new List<Entry>();
            var massive_l3 = new List<Entry>();
            // The first candle's close seeds all three lines, so at least one candle is required.
            // massive[0] is read without checking the count first.
            var entry = (CandleEntry)massive[0];
            massive_l.Add(new Entry(entry.GetX(), entry.Close));
            massive_l2.Add(new Entry(entry.GetX(), entry.Close));
            massive_l3.Add(new Entry(entry.GetX(), entry.Close));
            // The loop starts at index 1, so massive_candle grows by one candle per pass and never
            // holds the first candle. The SMA is recomputed over this growing list on every pass.
            for (int i = 1; i < massive.Count; i++)
            {
                entry = (CandleEntry)massive[i];
                massive_candle.Add(entry);
                float sma = IndicatorUtil.culculate_SMA(massive_candle, indicatorInfo.period_line, GetTypeIndicator(indicatorInfo.type));
                // Wherever culculate_SMA returns NaN, the point is skipped, and none of the three
                // lines gets an entry at that x.
                if (!float.IsNaN(sma))
                {
                    massive_l.Add(new Entry(entry.GetX(), sma));
                    // The band offset is period_long hundredths of a percent. For example, with
                    // period_long 50 and an SMA of 100, the factor is 1.005, giving 100.5 for the
                    // upper band and 99.5 for the lower band.
                    massive_l2.Add(new Entry(entry.GetX(), sma * (1f + 0.0001f * indicatorInfo.period_long)));
                    massive_l3.Add(new Entry(entry.GetX(), sma * (1f - 0.0001f * indicatorInfo.period_long)));
                }
            }
            if (set1 == null)
            {
                LineData data = ((CombinedData)mChart.Data).LineData;
                set1 = new LineDataSet(massive_l, indicatorInfo.id_indocator);
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
                data.AddDataSet(set1);

                set2 = new LineDataSet(massive_l2, indicatorInfo.id_indocator);
                set2.SetMode(LineDataSet.Mode.Linear);
                set2.SetDrawIcons(false);
                set2.SetDrawValues(false);
                set2.SetDrawFilled(false);
                set2.SetDrawCircles(false);
                set2.HighlightEnabled = true;
                data.AddDataSet(set2);

                set3 = new LineDataSet(massive_l3, indicatorInfo.id_indocator);
                set3.SetMode(LineDataSet.Mode.Linear);
                set3.SetDrawIcons(false);
                set3.SetDrawValues(false);
                set3.SetDrawFilled(false);
                set3.SetDrawCircles(false);
                set3.HighlightEnabled = true;
                data.AddDataSet(set3);

            }
            else
            {
                set1.Values = massive_l;
                set2.Values = massive_l2;
                set3.Values = massive_l3;
            }
            // Unlike in AlligatorCreate, the highlight colour is reapplied on every call, so it
            // follows the current theme.
            if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
            {
                set1.HighLightColor = (int)Color.Black;

                set2.HighLightColor = (int)Color.Black;

                set3.HighLightColor = (int)Color.Black;
            }
            else
            {
                set1.HighLightColor = (int)Color.White;

                set2.HighLightColor = (int)Color.White;

                set3.HighLightColor = (int)Color.White;
            }
            set1.Color = indicatorInfo.color_line;
            set1.LineWidth = indicatorInfo.width_line;
            set1.Visible = indicatorInfo.visible_line;

            set2.Color = indicatorInfo.color_long;
            set2.Visible = indicatorInfo.visible_long;
            set2.LineWidth = indicatorInfo.width_long;

            // The lower band takes its colour, width and visibility from the long settings, the
            // same as the upper band, so the two bands always look alike.
            set3.Color = indicatorInfo.color_long;
            set3.LineWidth = indicatorInfo.width_long;
            set3.Visible = indicatorInfo.visible_long;

            ((CombinedData)mChart.Data).NotifyDataChanged();
            mChart.Invalidate();
        }
        /// <summary>
        /// Draws two EMA lines from culculate_EMA_Cross. Unlike the other overlays, this method
        /// works even when no settings are stored yet.
        /// </summary>
        private void EMACreate(LineDataSet set1, LineDataSet set2, string indicator)
        {
            IndicatorInfo indicatorInfo = null;
            // Missing settings are replaced by defaults: periods 9 and 26, width 1, red for the
            // first line and green for the second. They are stored under indicator itself, because
            // id_indocator is set to that value.
            if (!indicatorsInfo.ContainsKey(indicator))
            {
                indicatorInfo = new IndicatorInfo()
                {
                    id_indocator = indicator,
                    period_line = 9,
                    period_long = 26,
                    width_line = 1,
                    width_long = 1,
                    color_line = (int)new Color(208, 20, 20),
                    color_long = (int)new Color(0, 167, 6)
                };

                if (!indicatorsInfo.ContainsKey(indicatorInfo.id_indocator))
                {
                    indicatorsInfo.Add(indicatorInfo.id_indocator, indicatorInfo);
                }
                else
                {
                    indicatorsInfo[indicatorInfo.id_indocator] = indicatorInfo;
                }
            }
            // The settings are read back from the dictionary, so the stored entry drives the
            // lines, whether it is a default or an existing one.
            indicatorInfo = indicatorsInfo[indicator];
            // massive[0] feeds set1 with the line style, and massive[1] feeds set2 with the long
            // style.
            var massive = IndicatorUtil.culculate_EMA_Cross(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, indicatorInfo.period_long);
            if (set1 == null)
            {
                LineData data = ((CombinedData)mChart.Data).LineData;
                set1 = new LineDataSet(massive[0], indicatorInfo.id_indocator);
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
                data.AddDataSet(set1);

                set2 = new LineDataSet(massive[1], indicatorInfo.id_indocator);
                set2.SetMode(LineDataSet.Mode.Linear);
                set2.SetDrawIcons(false);
                set2.SetDrawValues(false);
                set2.SetDrawFilled(false);
                set2.SetDrawCircles(false);
                set2.HighlightEnabled = true;
                data.AddDataSet(set2);

            }
            else
            {
                set1.Values = massive[0];
                set2.Values = massive[1];
            }

            // The highlight colour follows the theme on every call: black under AppTheme and white
            // otherwise.
            if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
            {
                set1.HighLightColor = (int)Color.Black;

                set2.HighLightColor = (int)Color.Black;
            }
            else
            {
                set1.HighLightColor = (int)Color.White;

                set2.HighLightColor = (int)Color.White;
            }
            set1.Color = indicatorInfo.color_line;
            set1.LineWidth = indicatorInfo.width_line;
            set1.Visible = indicatorInfo.visible_line;

            set2.Color = indicatorInfo.color_long;
            set2.LineWidth = indicatorInfo.width_long;
            set2.Visible = indicatorInfo.visible_long;

            ((CombinedData)mChart.Data).NotifyDataChanged();
        }
        /// <summary>
        /// Draws a single smoothed moving average over period_line. The series type is derived from
        /// the settings through GetTypeIndicator.
        /// </summary>
        private void SMMACreate(LineDataSet set1, string indicator)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[indicator];

            var massive = IndicatorUtil.culculate_SMMA(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line, GetTypeIndicator(indicatorInfo.type));
            if (set1 == null)
            {
                LineData data = ((CombinedData)mChart.Data).LineData;
                // This set is labelled with the key indicator, whereas the other overlays use
                // id_indocator from the settings.
                set1 = new LineDataSet(massive, indicator);
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
                data.AddDataSet(set1);

            }
            else
            {
                set1.Values = massive;
            }
            set1.Color = indicatorInfo.color_line;
            set1.LineWidth = indicatorInfo.width_line;
            set1.Visible = indicatorInfo.visible_line;

            ((CombinedData)mChart.Data).NotifyDataChanged();
        }
        /// <summary>
        /// Settings come from indicatorsInfo under the chart's IdChart, so each sub-chart needs an
        /// entry keyed by its own id.
        /// </summary>
        private void ATRCreate(BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];
            LineDataSet set = null;
            IList massive_candle = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            // When with_set is false, a new ATR set is built with a null target and becomes the
            // chart's only data through a fresh CombinedData. When it is true, the chart's
            // existing first line set is passed as the target instead, and the chart keeps its
            // data object.
            if (!with_set)
            {
                set = IndicatorUtil.culculate_ATR(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values,
                indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, null);
                CombinedData combinedData = new CombinedData();
                set.Visible = indicatorInfo.visible_line;
                combinedData.SetData(new LineData((ILineDataSet)set));
                chart.Data = combinedData;
                // A hidden line also hides the whole chart with ViewStates.Gone, so the chart
                // takes no layout space.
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
                IndicatorUtil.culculate_ATR(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values, indicatorInfo.period_line,
                    indicatorInfo.color_line, indicatorInfo.width_line, (LineDataSet)((CombinedData)chart.Data).LineData.GetDataSetByIndex(0));
            }
            // Keeps this chart's x range equal to the count + scaleOffset maximum used by the
            // other charts.
            chart.XAxis.AxisMaximum = count + scaleOffset;
        }

        /// <summary>
        /// Follows the same pattern as ATRCreate, but calls culculate_ADX on the same candle list.
        /// </summary>
        private void ADXCreate(BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];
            LineDataSet set = null;
            IList massive_candle = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            if (!with_set)
            {
                set = IndicatorUtil.culculate_ADX(massive_candle, indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, null);
                CombinedData combinedData = new CombinedData();
                set.Visible = indicatorInfo.visible_line;
                combinedData.SetData(new LineData((ILineDataSet)set));
                chart.Data = combinedData;
                if (indicatorInfo.visible_line)
                {
                    chart.Visibility = ViewStates.Visible;
                }else
                {
                    chart.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                IndicatorUtil.culculate_ADX(massive_candle, indicatorInfo.period_line,
                    indicatorInfo.color_line, indicatorInfo.width_line, (LineDataSet)((CombinedData)chart.Data).LineData.GetDataSetByIndex(0));
            }
            chart.XAxis.AxisMaximum = count + scaleOffset;
        }

        /// <summary>
        /// Builds a sub-chart with three DMI lines. Their colours and widths come from the line,
        /// long and short settings.
        /// </summary>
        private void DMICreate(BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];
            List<ILineDataSet> sets = null;
            IList massive_candle = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;

            if (!with_set)
            {
                sets = IndicatorUtil.culculate_DMI(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values,
                indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line,
                indicatorInfo.color_long, indicatorInfo.width_long,
                indicatorInfo.color_short, indicatorInfo.width_short, null);

                CombinedData combinedData = new CombinedData();
                // The three sets are wrapped in a single LineData inside a new CombinedData that
                // belongs to this chart alone.
                combinedData.SetData(new LineData(sets));

                // Index order is matched to the settings: 0 takes line, 1 takes long and 2 takes
                // short. The flags are set on the same set objects already wrapped above, so they
                // still apply.
                sets[0].Visible = indicatorInfo.visible_line;
                sets[1].Visible = indicatorInfo.visible_long;
                sets[2].Visible = indicatorInfo.visible_short;

                chart.Data = combinedData;
                // The chart is shown if any of the three lines is visible, and removed from layout
                // only when all three are hidden.
                if (indicatorInfo.visible_line || indicatorInfo.visible_long || indicatorInfo.visible_short)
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
                // On refresh, all data sets of the chart's existing LineData are passed as the
                // target.
                IndicatorUtil.culculate_DMI(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values,
                indicatorInfo.period_line, indicatorInfo.color_line, indicatorInfo.width_line, indicatorInfo.color_long, indicatorInfo.width_long,
                indicatorInfo.color_short, indicatorInfo.width_short, ((CombinedData)chart.Data).LineData.DataSets);
            }
            chart.XAxis.AxisMaximum = count + scaleOffset;
        }
        /// <summary>
        /// Builds a bar histogram instead of lines. Both color_line and color_long are passed to
        /// culculate_AO, and visible_line alone controls the data flag and the chart's visibility.
        /// </summary>
        private void AOCreate(BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];
            IList massive_candle = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            if (!with_set)
            {
                BarData bardata = IndicatorUtil.culculate_AO(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values,
                    indicatorInfo.color_line, indicatorInfo.color_long, indicatorInfo.width_line, indicatorInfo.visible_line, null);
                // The chart must be a CombinedChart, because the data is set through that cast.
                CombinedData combinedData = new CombinedData();
                combinedData.SetData(bardata);
                ((CombinedChart)chart).SetData(combinedData);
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
                // On refresh, the chart's existing BarData is passed as the target.
                IndicatorUtil.culculate_AO(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values,
                indicatorInfo.color_line, indicatorInfo.color_long, indicatorInfo.width_line, indicatorInfo.visible_line, ((CombinedData)chart.Data).BarData);
            }
            chart.XAxis.AxisMaximum = count + scaleOffset;
        }

        /// <summary>
        /// Unlike the other sub-chart methods, here culculate_MACD returns the whole CombinedData.
        /// Its result is assigned to chart.Data on both paths.
        /// </summary>
        private void MACDCreate(BarLineChartBase chart, bool with_set)
        {
            IndicatorInfo indicatorInfo = indicatorsInfo[chart.IdChart];
            IList massive_candle = ((CandleDataSet)candleData.GetDataSetByIndex(0)).Values;
            if (!with_set)
            {
                // The periods go in as line, short, long, which is a different order from the
                // Alligator call. All three visible flags are passed along with the colours and
                // widths.
                chart.Data = IndicatorUtil.culculate_MACD(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values,
                indicatorInfo.period_line, indicatorInfo.period_short, indicatorInfo.period_long,
                indicatorInfo.color_line, indicatorInfo.width_line, indicatorInfo.color_long, indicatorInfo.width_long, indicatorInfo.color_short, indicatorInfo.width_short,
                GetTypeIndicator(indicatorInfo.type), indicatorInfo.visible_line, indicatorInfo.visible_long, indicatorInfo.visible_short, null);

                // As with DMI, the chart stays visible while at least one of the three series is
                // visible.
                if (indicatorInfo.visible_line || indicatorInfo.visible_long || indicatorInfo.visible_short)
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
                // On refresh, the current CombinedData is passed in, and the returned value again
                // replaces chart.Data.
                chart.Data = IndicatorUtil.culculate_MACD(((CandleDataSet)candleData.GetDataSetByIndex(0)).Values,
                indicatorInfo.period_line, indicatorInfo.period_short, indicatorInfo.period_long,
                indicatorInfo.color_line, indicatorInfo.width_line, indicatorInfo.color_long, indicatorInfo.width_long, indicatorInfo.color_short, indicatorInfo.width_short,
                GetTypeIndicator(indicatorInfo.type), indicatorInfo.visible_line, indicatorInfo.visible_long, indicatorInfo.visible_short, (CombinedData)chart.Data);
            }
            chart.XAxis.AxisMaximum = count + scaleOffset;
        }
    }
}
