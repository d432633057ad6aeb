/*
 * Builds one indicator display on the full-screen chart screen from an indicator key and optional
 * saved settings. When no settings are passed, it creates defaults under a key made of the
 * indicator name plus the current size of indicatorsInfo, stores them there, and records the plain
 * name in created_indicators. Most keys inflate a separate panel with its own CombinedChart under
 * layout_indicators. That chart goes to the matching Create method and then to
 * CreateChartIndicator, and the stacked panels are sized by how many there are. The keys sma, ema,
 * alligator and envelope instead inflate a legend cell in the horizontal strip and call their
 * Create method with null chart arguments and the key. A NullReferenceException anywhere in the
 * body replaces the three shared collections with empty ones.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using MikePhil.Charting.Highlight;
using MikePhil.Charting.Interfaces;
using MikePhil.Charting.Interfaces.Datasets;
using MikePhil.Charting.Util;
using bridarex.Services;

namespace bridarex
{
    public partial class FullScreenChartView : Activity, ICustomGraphicChangeListener, iGraphicControl, View.IOnClickListener, View.IOnTouchListener, MikePhil.Charting.Listener.IOnChartValueSelectedListenerSupport, MikePhil.Charting.Listener.IOnChartGestureListenerSupport, MyAnimatorListener, chartCallback
    {
        /// <summary>
        /// Returns false only when one of the four strip indicators was added, after invalidating
        /// mChart. It returns true for an unknown key, for a completed panel, and after the
        /// null-reference reset. A non-null info is used exactly as given: it is not inserted into
        /// indicatorsInfo here, and its id_indocator becomes the chart and legend key unchanged.
        /// resize only decides whether ResizeCharts(false) runs once two or more panels are
        /// stacked.
        /// </summary>
        private bool PrepareIndicator(string id, IndicatorInfo info, bool resize)
        {
            // The whole body sits inside this try, so a null view lookup or a null collection ends
            // in the reset in the catch block instead of escaping. Only NullReferenceException is
            // caught; any other exception type still propagates to the caller.
            try
            {
                // This is the container that stacks one inflated panel per panel-type indicator.
                // Its ChildCount after inflation, which includes the new panel, selects the sizing
                // branch after the switch.
                LinearLayout layout_indicators = FindViewById<LinearLayout>(Resource.Id.layout_indicators);

                // view and chart are assigned only in panel cases. The strip cases leave chart
                // null, and that null is what sends them to the early return after the switch.
                View view = null;
                BarLineChartBase chart = null;

                switch (id)
                {
                    case "adx":
                        {

                            // Defaults apply only when the caller passed no settings: period 14,
                            // line width 1 and line colour RGB (254,136,116).
                            if (info == null)
                            {
                                info = new IndicatorInfo();
                                // The key is the indicator name followed by the number of stored
                                // entries. For example, with three entries already in
                                // indicatorsInfo, the new key is "adx3".
                                info.id_indocator = "adx" + indicatorsInfo.Count.ToString();
                                info.period_line = 14;
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                // Dictionary.Add throws on an existing key, so a generated key
                                // that is already present has its stored entry overwritten by the
                                // fresh defaults instead.
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            // created_indicators receives the plain name, not the unique key.
                            // Adding ADX twice therefore leaves "adx" in the list twice, while
                            // indicatorsInfo holds two separate entries.
                            created_indicators.Add("adx");
                            // Inflate with attachToRoot true returns the parent, not the new view,
                            // so the new panel is fetched as the last child of layout_indicators.
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            // The chart_indicator layout holds the CombinedChart under chart_sma
                            // for every panel type. IdChart is set to the unique key and Tag to
                            // the plain name, so each chart carries both its settings key and its
                            // indicator type.
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);
                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "adx";

                            // The legend's Tag holds the same unique key as the chart's IdChart,
                            // so both views point at the same indicatorsInfo entry.
                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;
                            // With the default settings, the title reads "ADX (14)". The title's
                            // Tag stores the parameter label text as a string beside the displayed
                            // value.
                            view.FindViewById<TextView>(Resource.Id.name).Text = "ADX (" + info.period_line + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "DI Length";

                            // The ADX panel uses the volumes drawable as its icon. Its legend has
                            // one entry, coloured from the stored line colour.
                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.volumes);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "adx";

                            // The matching Create method runs before CreateChartIndicator, which
                            // is called only after the switch, once the panel is known to exist.
                            ADXCreate(chart as CombinedChart, false);
                            break;
                        }

                    case "dmi":
                        {
                            // The DMI defaults add the long and short colours RGB (0,167,6) and
                            // RGB (208,20,20), and width 1 for each, on top of the period-14 line
                            // settings.
                            if (info == null)
                            {
                                info = new IndicatorInfo();
                                info.id_indocator = "dmi" + indicatorsInfo.Count.ToString();
                                info.period_line = 14;
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));

                                info.color_long = (int)(new Android.Graphics.Color(0, 167, 6));
                                info.color_short = (int)(new Android.Graphics.Color(208, 20, 20));
                                info.width_short = 1;
                                info.width_long = 1;

                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("dmi");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);
                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "dmi";

                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;
                            // With the default settings, the title reads "DMI (14)" and its Tag
                            // carries the same label text as ADX.
                            view.FindViewById<TextView>(Resource.Id.name).Text = "DMI (" + info.period_line + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "DI Length";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.DMI);
                            // The first legend entry uses the fixed colour RGB (254,136,116)
                            // rather than info.color_line and is named "adx". The second and third
                            // entries take color_long and color_short and are named +DI and -DI.
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(254, 136, 116);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "adx";
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color2 = new Android.Graphics.Color(info.color_long);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name2 = "+DI";
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color3 = new Android.Graphics.Color(info.color_short);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name3 = "-DI";

                            // The new panel chart is passed to DMICreate with false, in the same
                            // way as the other panel cases.
                            DMICreate(chart as CombinedChart, false);
                            break;
                        }

                    case "atr":
                        {
                            // ATR uses the same period, width and colour defaults as ADX. Its
                            // title Tag is the single label "Length".
                            if (info == null)
                            {
                                info = new IndicatorInfo();
                                info.id_indocator = "atr" + indicatorsInfo.Count.ToString();
                                info.period_line = 14;
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("atr");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "atr";

                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;

                            // With the default settings, the title reads "ATR (14)".
                            view.FindViewById<TextView>(Resource.Id.name).Text = "ATR (" + info.period_line + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "Length";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.atr);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "atr";

                            // ATRCreate receives the new chart; the shared sizing and handler
                            // wiring follow after the switch.
                            ATRCreate(chart as CombinedChart, false);
                            break;
                        }

                    case "ao":
                        {
                            // The AO defaults set no period, only width 1, line colour RGB
                            // (0,167,6) and long colour RGB (208,20,20). Every period field keeps
                            // whatever a new IndicatorInfo holds.
                            if (info == null)
                            {
                                info = new IndicatorInfo();
                                info.id_indocator = "ao" + indicatorsInfo.Count.ToString();
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(0, 167, 6));
                                info.color_long = (int)(new Android.Graphics.Color(208, 20, 20));

                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("ao");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "ao";

                            view.FindViewById<CombinedChart>(Resource.Id.chart_sma);
                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;

                            // The title is the fixed text "AOS" with an empty Tag, because no
                            // period is shown for this indicator.
                            view.FindViewById<TextView>(Resource.Id.name).Text = "AOS";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.OsMA);
                            // Both legend entries are named "ao"; the first is coloured from
                            // color_line and the second from color_long.
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "ao";
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color2 = new Android.Graphics.Color(info.color_long);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name2 = "ao";


                            // AOCreate receives the panel chart with false.
                            AOCreate(chart as CombinedChart, false);
                            break;
                        }

                    case "uo":
                        {
                            // The UO defaults store three periods: 7 in period_line, 14 in
                            // period_short and 28 in period_long.
                            if (info == null)
                            {
                                info = new IndicatorInfo();
                                info.id_indocator = "uo" + indicatorsInfo.Count.ToString();
                                info.width_line = 1;
                                info.period_line = 7;
                                info.period_long = 28;
                                info.period_short = 14;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("uo");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "uo";

                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;
                            // The title reads the periods in the order line, short, long, so the
                            // defaults give "UO (7, 14, 28)". The Tag holds three
                            // semicolon-separated labels.
                            view.FindViewById<TextView>(Resource.Id.name).Text = "UO (" + info.period_line + ", " + info.period_short + ", " + info.period_long + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "Length7;Length14;Length28";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.uo);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "uo";

                            // UOCreate receives the new chart; its single legend entry uses
                            // color_line.
                            UOCreate(chart as CombinedChart, false);
                            break;
                        }

                    case "macd":
                        {
                            if (info == null)
                            {
                                // The MACD defaults put the signal period 9 in period_line, the
                                // fast period 12 in period_short and the slow period 26 in
                                // period_long. Each line has width 1, and the source type is
                                // "Close".
                                info = new IndicatorInfo();
                                info.id_indocator = "macd" + indicatorsInfo.Count.ToString();
                                info.period_line = 9;

                                info.period_short = 12;
                                info.period_long = 26;
                                info.width_short = 1;
                                info.width_long = 1;

                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                info.color_long = (int)(new Android.Graphics.Color(0, 167, 6));
                                info.color_short = (int)(new Android.Graphics.Color(208, 20, 20));

                                info.type = "Close";

                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("macd");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);
                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "macd";

                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;
                            // The title order is short, long, type, line, so the defaults read
                            // "MACD (12, 26, Close, 9)". The Tag string lists its four labels in
                            // its own order, which is not the same as the title order.
                            view.FindViewById<TextView>(Resource.Id.name).Text = "MACD (" + info.period_short + ", " + info.period_long + ", " + info.type + ", " + info.period_line + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "SignalLength;FastLength;SlowLength;Source!";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.MACD);
                            // Three legend entries are coloured from the stored colours: Histogram
                            // from color_line, Signal from color_long and macd from color_short.
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "Histogram";
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color2 = new Android.Graphics.Color(info.color_long);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name2 = "Signal";
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color3 = new Android.Graphics.Color(info.color_short);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name3 = "macd";

                            // MACDCreate receives the new chart with false.
                            MACDCreate(chart as CombinedChart, false);
                            break;
                        }

                    case "rc":
                        {
                            if (info == null)
                            {
                                // The rc defaults are period 14, width 1 and line colour RGB
                                // (254,136,116). The panel's title reads ROC rather than the key
                                // name.
                                info = new IndicatorInfo();
                                info.id_indocator = "rc" + indicatorsInfo.Count.ToString();
                                info.period_line = 14;
                                info.width_line = 1;

                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("rc");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "rc";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.rc);
                            // With the default settings, the title reads "ROC (14)". The legend
                            // Tag is set after the icon and title here; the order of these
                            // assignments has no effect.
                            view.FindViewById<TextView>(Resource.Id.name).Text = "ROC (" + info.period_line + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "Length";

                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "rc";

                            // The create method called is ROCCreate, although the chart's Tag
                            // stays "rc".
                            ROCCreate(chart as CombinedChart, false);
                            break;
                        }

                    case "%R":
                        {
                            if (info == null)
                            {
                                // The %R key contains a percent sign, so generated keys look like
                                // "%R0" and the chart's Tag is "%R".
                                info = new IndicatorInfo();
                                info.id_indocator = "%R" + indicatorsInfo.Count.ToString();
                                info.period_line = 14;
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("%R");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "%R";

                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;
                            // With the default settings, the title reads "%R (14)", with a single
                            // "Length" label.
                            view.FindViewById<TextView>(Resource.Id.name).Text = "%R (" + info.period_line + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "Length";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.WpR);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "%R";

                            // The create method for this key is WRCreate.
                            WRCreate(chart as CombinedChart, false);
                            break;
                        }

                    case "cci":
                        {
                            if (info == null)
                            {
                                // CCI is the only single-line panel here whose default period is
                                // 20 rather than 14 or 10.
                                info = new IndicatorInfo();
                                info.id_indocator = "cci" + indicatorsInfo.Count.ToString();
                                info.period_line = 20;
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("cci");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "cci";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.CCI);
                            // With the default settings, the title reads "CCI (20)".
                            view.FindViewById<TextView>(Resource.Id.name).Text = "CCI (" + info.period_line + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "Length";

                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "cci";
                            // The legend's key Tag is assigned after its colour and name. The
                            // click handler that follows the switch is added to this same legend
                            // view.
                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;

                            CCICreate(chart as CombinedChart, false);
                            break;
                        }

                    case "rsi":
                        {
                            if (info == null)
                            {
                                // The RSI defaults are period 14, width 1 and line colour RGB
                                // (254,136,116).
                                info = new IndicatorInfo();
                                info.id_indocator = "rsi" + indicatorsInfo.Count.ToString();
                                info.period_line = 14;
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("rsi");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "rsi";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.rsi);
                            // With the default settings, the title reads "RSI (14)".
                            view.FindViewById<TextView>(Resource.Id.name).Text = "RSI (" + info.period_line + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "Length";

                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "rsi";

                            // RSICreate receives the new chart with false.
                            RSICreate(chart as CombinedChart, false);
                            break;
                        }

                    case "stochastic":
                        {
                            if (info == null)
                            {
                                // The stochastic defaults are length 14 in period_line, smoothing
                                // 1 in period_short and smoothing 3 in period_long. width_short
                                // and color_short are not set.
                                info = new IndicatorInfo();
                                info.id_indocator = "stochastic" + indicatorsInfo.Count.ToString();
                                info.period_line = 14;

                                info.period_short = 1;
                                info.period_long = 3;

                                info.width_long = 1;
                                info.width_line = 1;

                                info.color_line = (int)(new Android.Graphics.Color(0, 167, 6));
                                info.color_long = (int)(new Android.Graphics.Color(208, 20, 20));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("stochastic");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "stochastic";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.stochastic);
                            // The title reads line, short, long, so the defaults give "Stochastic
                            // (14, 1, 3)". The Tag labels follow that same order.
                            view.FindViewById<TextView>(Resource.Id.name).Text = "Stochastic (" + info.period_line + ", " + info.period_short + ", " + info.period_long + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "Length;SmoothK;SmoothD";

                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;
                            // The %K entry takes color_line and the %D entry takes color_long.
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "%K";

                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color2 = new Android.Graphics.Color(info.color_long);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name2 = "%D";

                            // StochasticCreate receives the panel chart with false.
                            StochasticCreate(chart as CombinedChart, false);
                            break;
                        }

                    case "sma":
                        {
                            if (info == null)
                            {
                                // The sma defaults are period 14, width 1, line colour RGB
                                // (254,136,116) and source type "Close".
                                info = new IndicatorInfo();
                                info.id_indocator = "sma" + indicatorsInfo.Count.ToString();
                                info.period_line = 14;
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                info.type = "Close";
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            // The strip indicators go into cells of layout_horizontal rather than
                            // into panels under layout_indicators, so view and chart stay null.
                            LinearLayout layout_manager = FindViewById<LinearLayout>(Resource.Id.layout_horizontal);
                            created_indicators.Add("sma");
                            // As with the panels, Inflate returns the parent here, so the new cell
                            // is read back as the last child of the strip.
                            LayoutInflater.Inflate(Resource.Layout.horizontal_layout_cells, layout_manager, true);
                            View view_legend = layout_manager.GetChildAt(layout_manager.ChildCount - 1);

                            // The sma cell is labelled SMMA in both the legend and the title. With
                            // the default settings, the title reads "SMMA (14, Close)".
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "SMMA";

                            view_legend.FindViewById<TextView>(Resource.Id.name).Text = "SMMA (" + info.period_line + ", " + info.type + ")";
                            view_legend.FindViewById<TextView>(Resource.Id.name).Tag = "Length;Source!";
                            view_legend.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.MA);

                            // The close button's Tag is the new cell's index when it was created.
                            // For example, with two cells already in the strip, the new cell is
                            // child 2 and gets Tag 2.
                            view_legend.FindViewById(Resource.Id.close_ind).Click += IndicatorClickClose;
                            view_legend.FindViewById(Resource.Id.close_ind).Tag = layout_manager.ChildCount - 1;

                            // The legend click goes to IndicatorClickSettings, and its Tag carries
                            // the unique key of the settings entry.
                            view_legend.FindViewById(Resource.Id.legend).Click += IndicatorClickSettings;
                            view_legend.FindViewById(Resource.Id.legend).Tag = info.id_indocator;

                            // SMMACreate gets null for its first argument plus the unique key, so
                            // it works from the key rather than from a panel chart.
                            SMMACreate(null, info.id_indocator);
                            // configureFirstLegendForMatchParent is called only after the new cell
                            // is fully set up, and it receives both the strip and that cell.
                            configureFirstLegendForMatchParent(layout_manager, view_legend);
                            break;
                        }


                    case "ema":
                        {
                            if (info == null)
                            {
                                // The EMA defaults store 9 in period_line with colour RGB
                                // (208,20,20) and 26 in period_long with colour RGB (0,167,6),
                                // each with width 1.
                                info = new IndicatorInfo();
                                info.id_indocator = "ema" + indicatorsInfo.Count.ToString();
                                info.period_line = 9;
                                info.period_long = 26;
                                info.width_line = 1;
                                info.width_long = 1;
                                info.color_line = (int)(new Android.Graphics.Color(208, 20, 20));
                                info.color_long = (int)(new Android.Graphics.Color(0, 167, 6));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("ema");
                            LinearLayout layout_manager = FindViewById<LinearLayout>(Resource.Id.layout_horizontal);
                            // EMA is the only strip case that checks for an empty strip and shows
                            // the line view. The check must come before inflation, because
                            // afterwards the count is at least one.
                            if (layout_manager.ChildCount == 0)
                            {
                                FindViewById(Resource.Id.line).Visibility = ViewStates.Visible;
                            }

                            LayoutInflater.Inflate(Resource.Layout.horizontal_layout_cells, layout_manager, true);
                            View view_legend = layout_manager.GetChildAt(layout_manager.ChildCount - 1);

                            // The legend names color_line "Long" and color_long "Short". The title
                            // shows period_line first, so the defaults read "EMA (9, 26)", and the
                            // Tag is "Short;Long".
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "Long";
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).color2 = new Android.Graphics.Color(info.color_long);
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).name2 = "Short";

                            view_legend.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.EMA);
                            view_legend.FindViewById<TextView>(Resource.Id.name).Text = "EMA (" + info.period_line + ", " + info.period_long + ")";
                            view_legend.FindViewById<TextView>(Resource.Id.name).Tag = "Short;Long";

                            view_legend.FindViewById(Resource.Id.close_ind).Click += IndicatorClickClose;
                            // As in the sma case, the close Tag is the index of the cell just
                            // added to the strip.
                            view_legend.FindViewById(Resource.Id.close_ind).Tag = layout_manager.ChildCount - 1;

                            view_legend.FindViewById(Resource.Id.legend).Click += IndicatorClickSettings;
                            view_legend.FindViewById(Resource.Id.legend).Tag = info.id_indocator;

                            // EMACreate takes two null arguments plus the unique key.
                            EMACreate(null, null, info.id_indocator);
                            configureFirstLegendForMatchParent(layout_manager, view_legend);
                            break;
                        }


                    case "alligator":
                        {
                            if (info == null)
                            {
                                // The Alligator defaults are jaw 21 in period_line, teeth 13 in
                                // period_long and lips 8 in period_short, each with width 1 and
                                // its own colour.
                                info = new IndicatorInfo();
                                info.id_indocator = "alligator" + indicatorsInfo.Count.ToString();
                                info.period_line = 21;
                                info.period_long = 13;
                                info.period_short = 8;
                                info.width_line = 1;
                                info.width_long = 1;
                                info.width_short = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                info.color_long = (int)(new Android.Graphics.Color(208, 20, 20));
                                info.color_short = (int)(new Android.Graphics.Color(0, 167, 6));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("alligator");
                            LinearLayout layout_manager = FindViewById<LinearLayout>(Resource.Id.layout_horizontal);

                            LayoutInflater.Inflate(Resource.Layout.horizontal_layout_cells, layout_manager, true);
                            View view_legend = layout_manager.GetChildAt(layout_manager.ChildCount - 1);

                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "Jaw";
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).color2 = new Android.Graphics.Color(info.color_long);
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).name2 = "Teeth";
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).color3 = new Android.Graphics.Color(info.color_short);
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).name3 = "Lips";

                            // With the default settings, the title reads "Alligator (21, 13, 8)".
                            // The Tag labels the three periods in the same order.
                            view_legend.FindViewById<TextView>(Resource.Id.name).Text = "Alligator (" + info.period_line + ", " + info.period_long + ", " + info.period_short + ")";
                            view_legend.FindViewById<TextView>(Resource.Id.name).Tag = "JawLength;TeethLength;LipsLength";

                            view_legend.FindViewById(Resource.Id.close_ind).Click += IndicatorClickClose;
                            // The close Tag records the cell index at creation time, in the same
                            // way as the other strip cases.
                            view_legend.FindViewById(Resource.Id.close_ind).Tag = layout_manager.ChildCount - 1;

                            view_legend.FindViewById(Resource.Id.legend).Click += IndicatorClickSettings;
                            view_legend.FindViewById(Resource.Id.legend).Tag = info.id_indocator;

                            view_legend.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.Alligator);

                            // AlligatorCreate takes three null arguments plus the unique key.
                            AlligatorCreate(null, null, null, info.id_indocator);
                            configureFirstLegendForMatchParent(layout_manager, view_legend);
                            break;
                        }


                    case "envelope":
                        {
                            if (info == null)
                            {
                                // The envelope defaults store length 20 in period_line and 21 in
                                // period_long, with median colour RGB (0,167,6) and band colour
                                // RGB (208,20,20).
                                info = new IndicatorInfo();
                                info.id_indocator = "envelope" + indicatorsInfo.Count.ToString();
                                info.period_line = 20;
                                info.period_long = 21;
                                info.width_line = 1;
                                info.width_long = 1;
                                info.color_line = (int)(new Android.Graphics.Color(0, 167, 6));
                                info.color_long = (int)(new Android.Graphics.Color(208, 20, 20));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("envelope");
                            LinearLayout layout_manager = FindViewById<LinearLayout>(Resource.Id.layout_horizontal);

                            LayoutInflater.Inflate(Resource.Layout.horizontal_layout_cells, layout_manager, true);
                            View view_legend = layout_manager.GetChildAt(layout_manager.ChildCount - 1);

                            view_legend.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.Envelopes);

                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "Median";
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).color2 = new Android.Graphics.Color(info.color_long);
                            view_legend.FindViewById<ImageViewWithColors>(Resource.Id.legend).name2 = "Upper/Lower";

                            // The second value in the title is period_long divided by ten, not the
                            // stored value itself, and the Tag labels it "Percent".
                            view_legend.FindViewById<TextView>(Resource.Id.name).Text = "Envelope (" + info.period_line + ", " + info.period_long / 10 + ")";
                            view_legend.FindViewById<TextView>(Resource.Id.name).Tag = "Length;Percent";

                            view_legend.FindViewById(Resource.Id.close_ind).Click += IndicatorClickClose;
                            view_legend.FindViewById(Resource.Id.close_ind).Tag = layout_manager.ChildCount - 1;

                            view_legend.FindViewById(Resource.Id.legend).Click += IndicatorClickSettings;
                            view_legend.FindViewById(Resource.Id.legend).Tag = info.id_indocator;

                            // EnvelopeCreate takes three null arguments plus the unique key, and
                            // the legend is then adjusted like the other strip cells.
                            EnvelopeCreate(null, null, null, info.id_indocator);
                            configureFirstLegendForMatchParent(layout_manager, view_legend);
                            break;
                        }


                    case "momentum":
                        {
                            if (info == null)
                            {
                                // The momentum defaults are period 10, width 1, line colour RGB
                                // (254,136,116) and source "Close".
                                info = new IndicatorInfo();
                                info.id_indocator = "momentum" + indicatorsInfo.Count.ToString();
                                info.period_line = 10;
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                info.type = "Close";
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("momentum");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "momentum";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.momentum);
                            // With the default settings, the title reads "Momentum (10, Close)",
                            // and the Tag holds two labels.
                            view.FindViewById<TextView>(Resource.Id.name).Text = "Momentum (" + info.period_line + ", " + info.type + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "Length;Source!";

                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "momentum";
                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;

                            // MomentumCreate receives the new chart with false.
                            MomentumCreate(chart as CombinedChart, false);
                            break;
                        }


                    case "demarker":
                        {
                            if (info == null)
                            {
                                // The DeMarker defaults are period 14, width 1 and line colour RGB
                                // (254,136,116).
                                info = new IndicatorInfo();
                                info.id_indocator = "demarker" + indicatorsInfo.Count.ToString();
                                info.period_line = 14;
                                info.width_line = 1;
                                info.color_line = (int)(new Android.Graphics.Color(254, 136, 116));
                                if (!indicatorsInfo.ContainsKey(info.id_indocator))
                                {
                                    indicatorsInfo.Add(info.id_indocator, info);
                                }
                                else
                                {
                                    indicatorsInfo[info.id_indocator] = info;
                                }
                            }

                            created_indicators.Add("demarker");
                            LayoutInflater.Inflate(Resource.Layout.chart_indicator, layout_indicators, true);
                            view = layout_indicators.GetChildAt(layout_indicators.ChildCount - 1);
                            chart = view.FindViewById<CombinedChart>(Resource.Id.chart_sma);

                            (chart as CombinedChart).IdChart = info.id_indocator;
                            (chart as CombinedChart).Tag = "demarker";

                            view.FindViewById(Resource.Id.legend).Tag = info.id_indocator;
                            // With the default settings, the title reads "DeMarker (14)".
                            view.FindViewById<TextView>(Resource.Id.name).Text = "DeMarker (" + info.period_line + ")";
                            view.FindViewById<TextView>(Resource.Id.name).Tag = "Length";

                            view.FindViewById<ImageView>(Resource.Id.image_name).SetImageResource(Resource.Drawable.DeMarker);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = new Android.Graphics.Color(info.color_line);
                            view.FindViewById<ImageViewWithColors>(Resource.Id.legend).name1 = "demarker";

                            // DemarkerCreate receives the new chart with false.
                            DemarkerCreate(chart as CombinedChart, false);
                            break;
                        }

                    default:
                        {
                            // An unrecognised key returns true before touching indicatorsInfo,
                            // created_indicators or any view.
                            return true;
                        }
                }

                // A panel case cannot arrive here with a null chart: a failed lookup would already
                // have thrown at the IdChart assignment and gone to the catch block. A null chart
                // therefore means one of the four strip cases. For those, the main chart is
                // invalidated so the Android view redraws, and the method returns false.
                if (chart == null)
                {
                    mChart.Invalidate();
                    return false;
                }

                // For each new panel, the resize handle gets this activity as its touch listener
                // and is made visible.
                FindViewById(Resource.Id.resize).SetOnTouchListener(this);
                FindViewById(Resource.Id.resize).Visibility = ViewStates.Visible;

                // CreateChartIndicator runs only for panels, after the indicator's own Create
                // method has been called.
                CreateChartIndicator(chart);

                // isresize is set to true on every panel addition, before the sizing below.
                isresize = true;
                if (layout_indicators.ChildCount == 1)
                {
                    // For a single panel, the chart gets height_indicators minus the title height
                    // dimension, and the container gets the full value. For example, 600 and 48
                    // give a chart of 552 and a container of 600.
                    view.FindViewById(Resource.Id.chart_sma).LayoutParameters.Height = (int)(height_indicators - Resources.GetDimension(Resource.Dimension.title_height_chart));
                    FindViewById(Resource.Id.relative).LayoutParameters.Height = height_indicators;
                    FindViewById(Resource.Id.resize).Visibility = ViewStates.Visible;
                }
                else if (layout_indicators.ChildCount == 2)
                {
                    // For two panels, both charts share one height taken from currentscreen. For
                    // example, with currentscreen 1920 and density 3: 77*3+0.5 = 231.5, 1920-231.5
                    // = 1688.5, and dividing by 4 truncates to 422.
                    int kol_height_child = (int)((currentscreen - (77 * Resources.DisplayMetrics.Density + 0.5f)) / 4);
                    layout_indicators.GetChildAt(0).FindViewById(Resource.Id.chart_sma).LayoutParameters.Height = kol_height_child;
                    // The first panel's RelativeLayout gets MatchParent width and WrapContent
                    // height, so its height follows the chart height just set. The new panel gets
                    // the same treatment below.
                    layout_indicators.GetChildAt(0).FindViewById<RelativeLayout>(Resource.Id.layout).LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);

                    view.FindViewById(Resource.Id.chart_sma).LayoutParameters.Height = kol_height_child;
                    view.FindViewById<RelativeLayout>(Resource.Id.layout).LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);

                    // When resize is false, the charts keep the heights set here and ResizeCharts
                    // is not called.
                    if (resize)
                    {
                        ResizeCharts(false);
                    }

                }
                else
                {
                    // From the third panel onward, only the new chart's height is set here from
                    // currentscreen and the density. The earlier panels are not touched in this
                    // branch.
                    view.FindViewById(Resource.Id.chart_sma).LayoutParameters.Height = (int)((currentscreen - -(164 * Resources.DisplayMetrics.Density + 0.5f)) / 4);
                    if (resize)
                    {
                        ResizeCharts(false);
                    }
                }

                // The panel's close and legend handlers are added last, and only on the panel
                // path. Unlike the strip cells, the panel's close button gets no index Tag here.
                view.FindViewById(Resource.Id.close_ind).Click += IndicatorClickClose;
                view.FindViewById(Resource.Id.legend).Click += IndicatorClickSettings;
            }
            catch (System.NullReferenceException)
            {
                // Any NullReferenceException in the body lands here. The chart list, settings
                // dictionary and created-name list are replaced with new empty ones, but views
                // inflated before the failure stay in their containers.
                mass_chart = new List<BarLineChartBase>();
                indicatorsInfo = new Dictionary<string, IndicatorInfo>();
                created_indicators = new List<string>();
            }
            // The method also returns true after the reset, so the result cannot tell a completed
            // panel apart from a caught failure.
            return true;
        }
    }
}
