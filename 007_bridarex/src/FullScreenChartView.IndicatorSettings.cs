/*
 * Manages the indicator legend rows of the full-screen chart. A row is added after an indicator is
 * created and removed when its close icon is tapped, and its icons open a settings dialog and a
 * colour picker. Overlay indicators are line data sets inside the main chart's CombinedData, while
 * sub-chart indicators are separate charts kept in mass_chart and shown in a scrolling panel.
 * Adding or removing a sub-chart recomputes the shared maxOffset, so every chart reserves the same
 * right-axis label width and their plot areas line up. The settings dialog and the picker live in
 * the dialog and picker fields, and the picker keeps the tapped colour view in the sender field
 * until it closes, so one of each is expected at a time.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using MikePhil.Charting.Interfaces;
using MikePhil.Charting.Listener;
using bridarex.Services;

namespace bridarex
{
    public partial class FullScreenChartView : global::Android.App.Activity, ICustomGraphicChangeListener, iGraphicControl, View.IOnClickListener, View.IOnTouchListener,
         IOnChartValueSelectedListenerSupport, IOnChartGestureListenerSupport, MyAnimatorListener, chartCallback
    {
        /// <summary>
        /// Lays out the legend rows after one is added. A lone row is stretched to nearly the
        /// screen width, with its close icon pinned to the right edge. When a second row arrives,
        /// the first row shrinks to its content, its icons line up after the text, and the new
        /// row's settings icon gets the same placement rules. With three or more rows nothing is
        /// changed here.
        /// </summary>
        private void configureFirstLegendForMatchParent(ViewGroup legend, View childlegend)
        {
            if (legend.ChildCount == 1) 
            {
                // In portrait the width is the screen width less two custom_width_chart margins,
                // and in landscape less nine; the existing height is kept. Example, with a
                // 1080-pixel screen and a 16-pixel dimension: 1080 - 32 = 1048 in portrait and
                // 1080 - 144 = 936 in landscape.
                if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
                {
                    childlegend.LayoutParameters = new LinearLayout.LayoutParams(
                                                                                Manager_Configuration.getScreenWidth(this) -
                                                                                    (int)Resources.GetDimension(Resource.Dimension.custom_width_chart) * 2,
                                                                                childlegend.LayoutParameters.Height);
                }
                else
                {
                    childlegend.LayoutParameters = new LinearLayout.LayoutParams(
                                                                                Manager_Configuration.getScreenWidth(this) -
                                                                                    (int)Resources.GetDimension(Resource.Dimension.custom_width_chart) * 9,
                                                                                childlegend.LayoutParameters.Height);
                }

                // Showing legend_panel is what makes the first row appear, and IndicatorClickClose
                // hides it again when the last row goes. The rule swaps put settings left of the
                // close icon and pin the close icon to the parent's right edge, which is useful
                // here because the row now has a fixed width.
                FindViewById(Resource.Id.legend_panel).Visibility = ViewStates.Visible;                
                ((RelativeLayout.LayoutParams)childlegend.FindViewById(Resource.Id.settings).LayoutParameters).RemoveRule(LayoutRules.RightOf);
                ((RelativeLayout.LayoutParams)childlegend.FindViewById(Resource.Id.settings).LayoutParameters).AddRule(LayoutRules.LeftOf, Resource.Id.closeIndicators);
                ((RelativeLayout.LayoutParams)childlegend.FindViewById(Resource.Id.closeIndicators).LayoutParameters).AddRule(LayoutRules.AlignParentRight);
                ((RelativeLayout.LayoutParams)childlegend.FindViewById(Resource.Id.closeIndicators).LayoutParameters).RemoveRule(LayoutRules.RightOf);

                ((LinearLayout.LayoutParams)childlegend.LayoutParameters).SetMargins((int)Resources.GetDimension(Resource.Dimension.custom_width_chart),
                                                                                    (int)Resources.GetDimension(Resource.Dimension.custom_height_chart),
                                                                                   (int)Resources.GetDimension(Resource.Dimension.custom_width_chart),
                                                                                    (int)Resources.GetDimension(Resource.Dimension.padding11));
            }
            else if (legend.ChildCount == 2) 
            {
                // The first row is reset to content width so that two rows can sit side by side,
                // and its close icon moves from the right edge to just after settings.
                legend.GetChildAt(0).LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                                                                                         legend.GetChildAt(0).LayoutParameters.Height);

                ((RelativeLayout.LayoutParams)legend.GetChildAt(0).FindViewById(Resource.Id.closeIndicators).LayoutParameters).RemoveRule(LayoutRules.AlignParentRight);
                ((RelativeLayout.LayoutParams)legend.GetChildAt(0).FindViewById(Resource.Id.closeIndicators).LayoutParameters).AddRule(LayoutRules.RightOf, Resource.Id.settings);

                // A copy of this params object is assigned to the new child's settings icon
                // further down, so each view keeps its own instance.
                RelativeLayout.LayoutParams param = (RelativeLayout.LayoutParams)legend.GetChildAt(0).FindViewById(Resource.Id.settings).LayoutParameters;
                // param is the first row's own params object, so these rule changes act on that
                // row directly, before a copy is made for the new row.
                param.AddRule(LayoutRules.RightOf, Resource.Id.textIndicators);
                param.RemoveRule(LayoutRules.LeftOf);

                ((LinearLayout.LayoutParams)legend.GetChildAt(0).LayoutParameters).SetMargins((int)Resources.GetDimension(Resource.Dimension.custom_width_chart),
                                                                                                       (int)Resources.GetDimension(Resource.Dimension.custom_height_chart),
                                                                                                      (int)Resources.GetDimension(Resource.Dimension.custom_width_chart),
                                                                                                       (int)Resources.GetDimension(Resource.Dimension.padding11));

                // It assigns a copy of the first row's settings params to the newly added row.
                childlegend.FindViewById(Resource.Id.settings).LayoutParameters = new RelativeLayout.LayoutParams(param);
            }

        }

        /// <summary>
        /// Maps a price field name to its enum value; any other string, null included, falls
        /// through to High.
        /// </summary>
        private DataTypeIndicator GetTypeIndicator(string type)
        {
            switch (type)
            {
                case "Close":
                    return DataTypeIndicator.Close;
                case "Open":
                    return DataTypeIndicator.Open;
                case "Low":
                    return DataTypeIndicator.Low;
                default:
                    return DataTypeIndicator.High;

            }
        }
        /// <summary>
        /// Runs after an indicator is picked from the modal list. The list is hidden first, then
        /// PrepareIndicator is asked to build the indicator, and a false result leaves the screen
        /// as it is. Being async void, the method cannot be awaited, so the caller goes on before
        /// the fade-in and offset work below finish.
        /// </summary>
        public async void ClickIndicatorCreater(string id)
        {
            if (mChart != null)
            {
                var indicator_layout = FindViewById<ModalLayout>(Resource.Id.container_indicators);
                indicator_layout.hideModalView(200, true);
                if (PrepareIndicator(id, null, true))
                {
                    
                    // With no sub-chart the method stops here, so the fade-in, offset alignment
                    // and scroll below run only while mass_chart holds at least one chart.
                    if (mass_chart.Count == 0)
                        return;
                    // The newest row is the last child of the legend layout. It starts fully
                    // transparent and fades to full opacity over 100 ms.
                    var new_legend = FindViewById<LinearLayout>(Resource.Id.legend);
                    var new_child_legend = new_legend.GetChildAt(new_legend.ChildCount - 1);
                    new_child_legend.Alpha = 0;
                    // The 20 ms pause runs on a pool thread, and the await resumes on the UI
                    // thread, so the fade below starts on the UI thread after the pause.
                    await Task.Run(() => Thread.Sleep(20));
                    var animSetXY = new AnimatorSet();
                    animSetXY.PlayTogether(Android.Animation.ObjectAnimator.OfFloat(new_child_legend, "alpha", 1));
                    animSetXY.SetDuration(100);
                    animSetXY.Start();
                    // The chart whose right-axis labels need the most width sets maxOffset, and
                    // the others get it as ExtraRightOffset so that all plot areas end at the same
                    // x. If the main chart is at least as wide as the new sub-chart, maxOffset
                    // only grows to the main chart's width, and only the new sub-chart is padded.
                    // Example: main 60, new 55 and maxOffset 50 give maxOffset 60 and an offset of
                    // 60 on the new chart.
                    if (mChart.AxisRight.GetRequiredWidthSpace(mChart.RendererRightYAxis.PaintAxisLabels) >= mass_chart[mass_chart.Count - 1].AxisRight.GetRequiredWidthSpace(mass_chart[mass_chart.Count - 1].RendererRightYAxis.PaintAxisLabels))
                    {
                        if (mChart.AxisRight.GetRequiredWidthSpace(mChart.RendererRightYAxis.PaintAxisLabels) >= maxOffset)
                        {
                            maxOffset = mChart.AxisRight.GetRequiredWidthSpace(mChart.RendererRightYAxis.PaintAxisLabels);
                        }

                        mass_chart[mass_chart.Count - 1].ExtraRightOffset = maxOffset;


                    }
                    else
                    {
                        // The new sub-chart is wider, so its width becomes maxOffset and goes to
                        // the main chart and to every sub-chart. Example: main 40 and new 55 give
                        // every chart an ExtraRightOffset of 55.
                        maxOffset = mass_chart[mass_chart.Count - 1].AxisRight.GetRequiredWidthSpace(mass_chart[mass_chart.Count - 1].RendererRightYAxis.PaintAxisLabels);
                        mChart.ExtraRightOffset = maxOffset;
                        for (int i = 0; i < mass_chart.Count; i++)
                        {
                            mass_chart[i].ExtraRightOffset = maxOffset;
                        }

                    }
                    mChart.Invalidate();
                    // The main chart is redrawn and synced with the others, then the scroll view
                    // scrolls to the legend's height.
                    syncCharts(mChart, -100f);
                    var scrollview = FindViewById<myScrollView>(Resource.Id.sV);

                    scrollview.SmoothScrollTo(0, FindViewById(Resource.Id.legend).Height);
                }
            }
        }
        /// <summary>
        /// Handles the close icon for both kinds of indicator. A tagged sender is an overlay row in
        /// layout_horizontal. An untagged sender belongs to a sub-chart row, whose root view is three
        /// parents up.
        /// </summary>
        void IndicatorClickClose(object sender, EventArgs e)
        {
            if (((View)sender).Tag != null)
            {
                // The tapped icon's parent is the whole overlay row, and both icon handlers are
                // detached before that row is removed.
                var legendIndicator = (View)((View)sender).Parent;

                legendIndicator.FindViewById(Resource.Id.closeIndicators).Click -= IndicatorClickClose;
                legendIndicator.FindViewById(Resource.Id.settings).Click -= IndicatorClickSettings;
                // The legend image's Tag is compared with each data set's Label below. Digits are
                // stripped before removing it from created_indicators, so a label "ab12" removes
                // the entry "ab".
                string indicator = ((View)((View)sender).Parent).FindViewById(Resource.Id.legend).Tag?.ToString()??"";
                
                created_indicators.Remove(Regex.Replace(indicator, @"\d", ""));
                var l = ((CombinedData)mChart.Data).LineData.DataSets;

                // It starts at 1 because data set 0 is taken to be the price series. Every data
                // set whose label equals the legend's tag is removed, since one indicator can
                // contribute several lines. The i-- re-checks the element that moved into the
                // removed slot.
                for (int i = 1; i < l.Count; i++)
                {
                    var item = (LineDataSet)l[i];
                    if (item.Label == indicator)
                    {
                        l.RemoveAt(i);
                        i--;
                    }

                }

                // Closing a row whose name contains "alligator" (case-sensitive) resets every
                // sub-chart's x-axis maximum to count + scaleOffset.
                if (legendIndicator.FindViewById<TextView>(Resource.Id.textIndicators).Text.Contains("alligator"))
                {
                    foreach (var item in mass_chart)
                    {
                        item.XAxis.AxisMaximum = (float)count + scaleOffset;
                        item.Invalidate();
                    }
                }

                // An empty layout_horizontal hides legend_panel. A single remaining row is widened
                // with the same sizes, rules and margins as the single-row case of
                // configureFirstLegendForMatchParent, so the two must be changed together.
                var legend = FindViewById<LinearLayout>(Resource.Id.layout_horizontal);
                legend.RemoveView(legendIndicator);
                if (legend.ChildCount == 0)
                {

                    FindViewById(Resource.Id.legend_panel).Visibility = ViewStates.Gone;

                }

                else if (legend.ChildCount == 1)
                {
                    var chilegend = legend.GetChildAt(0);
                    if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
                    {
                        chilegend.LayoutParameters = new LinearLayout.LayoutParams(
                                                                                Manager_Configuration.getScreenWidth(this) - (int)Resources.GetDimension(Resource.Dimension.custom_width_chart) * 2,
                                                                                (chilegend.LayoutParameters.Height));
                    }
                    else
                    {
                        chilegend.LayoutParameters = new LinearLayout.LayoutParams(
                                                                                Manager_Configuration.getScreenWidth(this) - (int)Resources.GetDimension(Resource.Dimension.custom_width_chart) * 9,
                                                                                chilegend.LayoutParameters.Height);
                    }
                    FindViewById(Resource.Id.legend_panel).Visibility = ViewStates.Visible;
                    ((RelativeLayout.LayoutParams)chilegend.FindViewById(Resource.Id.settings).LayoutParameters).RemoveRule(LayoutRules.RightOf);
                    ((RelativeLayout.LayoutParams)chilegend.FindViewById(Resource.Id.settings).LayoutParameters).AddRule(LayoutRules.LeftOf, Resource.Id.closeIndicators);
                    ((RelativeLayout.LayoutParams)chilegend.FindViewById(Resource.Id.closeIndicators).LayoutParameters).AddRule(LayoutRules.AlignParentRight);
                    ((RelativeLayout.LayoutParams)chilegend.FindViewById(Resource.Id.closeIndicators).LayoutParameters).RemoveRule(LayoutRules.RightOf);

                    ((LinearLayout.LayoutParams)chilegend.LayoutParameters).SetMargins((int)Resources.GetDimension(Resource.Dimension.custom_width_chart),
                                                                                          (int)Resources.GetDimension(Resource.Dimension.custom_height_chart),
                                                                                         (int)Resources.GetDimension(Resource.Dimension.custom_width_chart),
                                                                                          (int)Resources.GetDimension(Resource.Dimension.padding11));

                }
                // The early return keeps the sub-chart steps below from running for overlay rows.
                mChart.Invalidate();
                return;

            }

            // For a sub-chart row the tapped icon sits three levels below the row's root, which
            // holds the chart_sma chart. Its IdChart, with digits stripped, is the
            // created_indicators key.
            var parentIndicator = (View)((View)sender).Parent.Parent.Parent;
            var chart = (BarLineChartBase)parentIndicator.FindViewById(Resource.Id.chart_sma);
            created_indicators.Remove(Regex.Replace(chart.IdChart, @"\d", ""));

            // The chart leaves mass_chart before the offsets are recomputed, so the loops below
            // see only the charts that stay.
            mass_chart.Remove(chart);


            // The offsets are recomputed only when the removed chart had set maxOffset. The main
            // chart's offset is cleared and maxOffset becomes the widest remaining sub-chart's
            // label width.
            if (maxOffset == chart.AxisRight.GetRequiredWidthSpace(chart.RendererRightYAxis.PaintAxisLabels))
            {
                mChart.ExtraRightOffset = 0;
                maxOffset = 0;
                for (int i = 0; i < mass_chart.Count; i++)
                {
                    if (mass_chart[i].AxisRight.GetRequiredWidthSpace(mass_chart[i].RendererRightYAxis.PaintAxisLabels) > maxOffset)
                    {
                        maxOffset = mass_chart[i].AxisRight.GetRequiredWidthSpace(mass_chart[i].RendererRightYAxis.PaintAxisLabels);
                    }
                }
                // If the main chart is the widest, it keeps an offset of 0 and only the sub-charts
                // are padded to its width. Example: sub-charts of 30 and 45 with a main chart of
                // 50 give maxOffset 50; with a main chart of 40 they give 45 for every chart, the
                // main one included.
                if (mChart.AxisRight.GetRequiredWidthSpace(mChart.RendererRightYAxis.PaintAxisLabels) >= maxOffset)
                {
                    maxOffset = mChart.AxisRight.GetRequiredWidthSpace(mChart.RendererRightYAxis.PaintAxisLabels);
                    for (int i = 0; i < mass_chart.Count; i++)
                    {
                        mass_chart[i].ExtraRightOffset = maxOffset;
                    }


                }
                else
                {
                    mChart.ExtraRightOffset = maxOffset;
                    for (int i = 0; i < mass_chart.Count; i++)
                    {
                        mass_chart[i].ExtraRightOffset = maxOffset;
                    }
                }

                mChart.Invalidate();


            }

            parentIndicator.FindViewById(Resource.Id.closeIndicators).Click -= IndicatorClickClose;
            parentIndicator.FindViewById(Resource.Id.settings).Click -= IndicatorClickSettings;

            // Sub-chart rows live in layout_indicators, not in legend_main.
            var new_legend = FindViewById<LinearLayout>(Resource.Id.layout_indicators);
            new_legend.RemoveView(parentIndicator);


            // With no sub-chart left, the scroll view collapses to zero height and
            // container_legend is hidden.
            if (new_legend.ChildCount == 0)
            {

                FindViewById(Resource.Id.sV).LayoutParameters.Height = 0;
                FindViewById(Resource.Id.container_legend).Visibility = ViewStates.Gone;
            }
            else
            {
                FindViewById(Resource.Id.container_legend).Visibility = ViewStates.Visible;

                if (new_legend.ChildCount == 1)
                {

                    // A single remaining sub-chart gets half of what is left of currentscreen
                    // after 105 dp, converted to pixels with +0.5 rounding. Example: density 2 and
                    // currentscreen 1600 give (1600 - 210.5) / 2 = 694.75, stored as 694. Its row
                    // is then made full width.
                    new_legend.GetChildAt(0).FindViewById(Resource.Id.chart_sma).LayoutParameters.Height = (int)((currentscreen - (105 * Resources.DisplayMetrics.Density + 0.5f)) / 2f);
                    new_legend.GetChildAt(0).FindViewById<RelativeLayout>(Resource.Id.layout).LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                }

            }
            // Chart sizes are recomputed after every sub-chart removal, however many charts
            // remain.
            ResizeCharts(false);




        }
        /// <summary>
        /// Opens the settings dialog for the row whose icon was tapped. When the icon's grandparent
        /// is legend_main, the icon's parent is the row root; otherwise the row root is one level
        /// higher. The same test later picks the root passed to Create_setting.
        /// </summary>
        private void IndicatorClickSettings(object sender, EventArgs e)
        {
            Animation animation;
            string indicator = null;
            if (((View)((ViewGroup)((View)sender).Parent.Parent)).Id == Resource.Id.legend_main)
            {

                var chart = (CombinedChart)(((ViewGroup)((View)sender).Parent).FindViewById(Resource.Id.chart));
                if (chart == null)
                {
                    indicator = ((View)((ViewGroup)((View)sender).Parent).FindViewById(Resource.Id.settings)).Tag?.ToString() ?? "";
                }
                else
                {
                    indicator = chart.IdChart;
                }
                
            }
            else
            {
                var chart = (CombinedChart)(((ViewGroup)((ViewGroup)((View)sender).Parent).Parent).FindViewById(Resource.Id.chart));
                if (chart == null)
                {
                    indicator = ((View)((ViewGroup)((ViewGroup)((View)sender).Parent).Parent).FindViewById(Resource.Id.settings)).Tag?.ToString() ?? "";
                }
                else
                {
                    indicator = chart.IdChart;
                }

            }


            // A new Dialog is built on each tap and stored in the dialog field. Its content view
            // must be set before Create_setting runs, since that method finds lines and body
            // through it.
            dialog = new Dialog(this);
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));
            dialog.SetCancelable(true);
            dialog.SetContentView(Resource.Layout.indicator_settings_form);
            dialog.Show();
            dialog.DismissEvent += IndicatorClickSettings_DismissEvent;
            animation = AnimationUtils.LoadAnimation(this, Resource.Animation.slide_right);



            dialog.FindViewById(Resource.Id.container_form).StartAnimation(animation);

            if (((View)((ViewGroup)((View)sender).Parent.Parent)).Id == Resource.Id.legend_main)
            {
                Create_setting((ViewGroup)((View)sender).Parent);
            }
            else
            {
                Create_setting((ViewGroup)((View)sender).Parent.Parent);
            }
            

            dialog.FindViewById(Resource.Id.Back).Click += Dialog_DismissEvent_Form_Back;


        }
        /// <summary>
        /// Fills the settings dialog. There is one box_line per drawn line, up to three (name1 to
        /// name3), with colour, width and visibility. Then one box_lines row is added for each
        /// setting named in the ';'-separated tag on the indicator's name.
        /// </summary>
        private void Create_setting(ViewGroup parent)
        {
            // The dialog is freshly inflated, so body and lines start empty, and the GetChildAt
            // indexes below match the order of inflation.
            var lines = dialog.FindViewById<LinearLayout>(Resource.Id.lines);
            var body = dialog.FindViewById<LinearLayout>(Resource.Id.body);
            IndicatorInfo info = null;
            var chart = parent.FindViewById<CombinedChart>(Resource.Id.chart);

            LayoutInflater.Inflate(Resource.Layout.box_line, body, true);
            var child_body = body.GetChildAt(0);
            var imageColor = parent.FindViewById<ImageViewWithColors>(Resource.Id.legend);
            var color = child_body.FindViewById<ImageView>(Resource.Id.color);
            color.SetImageDrawable(new ColorCircleDrawable(imageColor.color1));
            color.Click += ColorPickerClick;

            // For an overlay row, the info key and the colour Tag both come from the legend
            // image's Tag. For a sub-chart, the key is IdChart and the Tag is the chart's index in
            // mass_chart, which Picker_DismissEvent passes to graphics.changeColor.
            if (chart == null)
            {
                color.Tag = parent.FindViewById(Resource.Id.legend).Tag;
                info = indicatorsInfo[color.Tag?.ToString()??""];
            }
            else
            {
                info = indicatorsInfo[chart.IdChart];
                color.Tag = mass_chart.IndexOf(chart);
            }
            bool isLine = true;
            // The first box maps to width_line and visible_line, the second (name2) to width_long
            // and visible_long, and the third (name3) to width_short and visible_short. Only the
            // first box's colour view gets a Tag.
            child_body.FindViewById<TextView>(Resource.Id.titleBox).Text = imageColor.name1 + ":";
            child_body.FindViewById<SeekBar>(Resource.Id.size_line).Progress = info.width_line;
            child_body.FindViewById<CheckBox>(Resource.Id.show_line).Checked = info.visible_line;

            // A second box is added only when name2 is set, and a third only when name3 is set.
            // Each box is found by index, because Inflate with attachToRoot appends it to body.
            if (imageColor.name2 != null)
            {
                LayoutInflater.Inflate(Resource.Layout.box_line, body, true);
                child_body = body.GetChildAt(1);
                color = child_body.FindViewById<ImageView>(Resource.Id.color);
                color.SetImageDrawable(new ColorCircleDrawable(imageColor.color2));
                color.Click += ColorPickerClick;
                child_body.FindViewById<TextView>(Resource.Id.titleBox).Text = imageColor.name2 + ":";
                if (isLine)
                {
                    child_body.FindViewById<SeekBar>(Resource.Id.size_line).Progress = info.width_long;
                    child_body.FindViewById<CheckBox>(Resource.Id.show_line).Checked = info.visible_long;
                }
                else
                {
                    child_body.FindViewById<SeekBar>(Resource.Id.size_line).Visibility = ViewStates.Invisible;
                    child_body.FindViewById<CheckBox>(Resource.Id.show_line).Visibility = ViewStates.Invisible;
                }

            }
            if (imageColor.name3 != null)
            {
                LayoutInflater.Inflate(Resource.Layout.box_line, body, true);
                child_body = body.GetChildAt(2);
                color = child_body.FindViewById<ImageView>(Resource.Id.color);
                color.SetImageDrawable(new ColorCircleDrawable(imageColor.color3));
                color.Click += ColorPickerClick;
                child_body.FindViewById<TextView>(Resource.Id.titleBox).Text = imageColor.name3 + ":";
                if (isLine)
                {
                    child_body.FindViewById<SeekBar>(Resource.Id.size_line).Progress = info.width_short;
                    child_body.FindViewById<CheckBox>(Resource.Id.show_line).Checked = info.visible_short;
                }
                else
                {
                    child_body.FindViewById<SeekBar>(Resource.Id.size_line).Visibility = ViewStates.Invisible;
                    child_body.FindViewById<CheckBox>(Resource.Id.show_line).Visibility = ViewStates.Invisible;
                }
            }

            if (isLine)
            {
                string[] settings;
                // Split turns a null or empty tag into a single empty string, which the next check
                // uses to stop with no setting rows.
                if ((parent.FindViewById<TextView>(Resource.Id.name).Tag?.ToString() ?? "").Split(";") is string[] s0)
                    settings = s0;
                else
                    return;
                if (settings[0] == "")
                    return;
                sbyte i = 0;
                // Example: a tag "A;B!" yields a row "A:" with a seek bar and a row "B:" with the
                // periodMa spinner. Any '!' in a setting marks a spinner row, and its title drops
                // the setting's last character.
                foreach (string setting in settings)
                {
                    LayoutInflater.Inflate(Resource.Layout.box_lines, lines, true);
                    child_body = lines.GetChildAt(i);
                    if (setting.Contains("!"))
                    {
                        child_body.FindViewById<TextView>(Resource.Id.titleLine).Text = setting.Substring(0, setting.Length - 1) + ":";
                        var spinner = child_body.FindViewById<Spinner>(Resource.Id.spinnerLine);
                        spinner.Visibility = ViewStates.Visible;
                        child_body.FindViewById(Resource.Id.size_line).Visibility = ViewStates.Gone;
                        var adapter = ArrayAdapter.CreateFromResource(this,
                                    Resource.Array.periodMa, Android.Resource.Layout.SimpleSpinnerItem);
                        adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        spinner.Adapter = adapter;
                        // The spinner starts on the entry equal to info.type. The row index still
                        // advances for spinner rows, so later seek-bar rows keep their positional
                        // periods.
                        spinner.SetSelection(adapter.GetPosition(info.type));
                        i += 1;
                        continue;
                    }

                    child_body.FindViewById<TextView>(Resource.Id.titleLine).Text = setting + ":";
                    var size = child_body.FindViewById<SeekBar>(Resource.Id.size_line);
                    // i counts every row, spinner rows included, so the period depends on
                    // position: row 0 and rows from 3 on show period_line, row 1 shows period_long
                    // and row 2 shows period_short.
                    int progress = info.period_line;
                    if (i == 1)
                    {
                        progress = info.period_long;
                    }
                    else if (i == 2)
                    {
                        progress = info.period_short;
                    }
                    child_body.FindViewById<TextView>(Resource.Id.value).Text = progress.ToString() ?? "";
                    // The seek bar is zero-based while periods start at 1, so it holds period - 1,
                    // and Seek_ProgressChanged adds the 1 back for the label. Example: a period of
                    // 14 is stored as progress 13 and shown as "14".
                    size.Progress = progress - 1;
                    size.ProgressChanged += Seek_ProgressChanged;
                    i += 1;

                }
            }


        }

        /// <summary>
        /// Mirrors the seek bar onto the value label in the same box as progress + 1, so position 0
        /// reads 1.
        /// </summary>
        private void Seek_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            ((ViewGroup)((View)sender).Parent).FindViewById<TextView>(Resource.Id.value).Text = (e.Progress + 1).ToString()??"";
        }

        /// <summary>
        /// Opens the colour picker for the tapped colour view and keeps that view in the sender
        /// field until Picker_DismissEvent reads it. The preview starts at the current colour: from
        /// the colorBox tint when the row has a frame_color, otherwise from the view's
        /// ColorCircleDrawable. A view of the second kind must therefore be an ImageView holding
        /// such a drawable.
        /// </summary>
        public void ColorPickerClick(object sender, System.EventArgs e)
        {

            picker = new Dialog(this);
            picker.Window.SetBackgroundDrawable(new ColorDrawable(Color.Transparent));

            picker.SetCancelable(true);
            picker.SetContentView(Resource.Layout.choose_color);
            picker.Show();
            picker.DismissEvent += Picker_DismissEvent;

            this.sender = (View)sender;
            if ((this.sender.Parent as View).FindViewById(Resource.Id.frame_color) != null)
            {
                picker.FindViewById(Resource.Id.color).BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color((this.sender.Parent as View).FindViewById(Resource.Id.colorBox).BackgroundTintList.DefaultColor));
            }
            else
            {
                picker.FindViewById(Resource.Id.color).BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(((this.sender as ImageView).Drawable as ColorCircleDrawable).getColor());

            }
            // Palette touches update the preview. Back and a cancel both close the dialog, which
            // raises Picker_DismissEvent, and that applies the preview colour.
            picker.FindViewById(Resource.Id.colors).Touch += PalitraTouch;
            picker.FindViewById(Resource.Id.Back).Click += PickerDismisFromBack;
        }

        private void PickerDismisFromBack(object sender, EventArgs e)
        {
            picker.Dismiss();
        }

        /// <summary>
        /// Applies the preview colour whenever the picker closes, so closing it without touching
        /// the palette writes back the starting colour.
        /// </summary>
        private void Picker_DismissEvent(object sender, EventArgs e)
        {
            try
            {
                // The chosen colour is read from the preview's tint and written back to the swatch
                // the picker was opened from, in the same form it was read.
                var color = new Android.Graphics.Color(picker.FindViewById(Resource.Id.color).BackgroundTintList.DefaultColor);
                if ((this.sender.Parent as View).FindViewById(Resource.Id.frame_color) != null)
                {
                    (this.sender.Parent as View).FindViewById(Resource.Id.colorBox).BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(color);
                }
                else
                {
                    (this.sender as ImageView).SetImageDrawable(new ColorCircleDrawable(color));
                }
                try
                {
                    // Tag 100 marks a row-level colour, sent with the view two levels above the
                    // colour view. Any other non-negative Tag is an index, passed with the colour
                    // as ARGB. A negative Tag changes only the swatch. A Tag that is not a boxed
                    // int throws InvalidCastException, which is caught so the cleanup still runs.
                    if ((int)this.sender.Tag == 100)
                    {
                        graphics.changeColor(this.sender.Parent.Parent as View, this, color);
                        mChart.Invalidate();
                    }
                    else if ((int)this.sender.Tag >= 0)
                    {
                        graphics.changeColor((int)this.sender.Tag, color.ToArgb());
                        mChart.Invalidate();
                    }
                }
                catch (InvalidCastException)
                {

                }
                // The cleanup clears the stored view and detaches this picker's handlers. A
                // NullReferenceException above, such as from unboxing a null Tag, ends the handler
                // through the outer catch before these lines run.
                this.sender = null;
                picker.FindViewById(Resource.Id.colors).Touch -= PalitraTouch;
                picker.FindViewById(Resource.Id.Back).Click -= PickerDismisFromBack;
                picker.DismissEvent -= Picker_DismissEvent;
            }
            catch (NullReferenceException)
            {

            }
        }

        /// <summary>
        /// Picks a colour from the palette on move or release. Touch coordinates are scaled from
        /// view size to bitmap pixels; for example, a 600-pixel bitmap shown 300 pixels wide maps X
        /// = 100 to 200.
        /// </summary>
        private void PalitraTouch(object sender, View.TouchEventArgs e)
        {
            var action = e.Event.Action;
            if (action == MotionEventActions.Up || action == MotionEventActions.Move)
            {
                var img = (ImageView)sender;
                var bitmap = ((BitmapDrawable)img.Drawable).Bitmap;
                var X = e.Event.GetX();
                var Y = e.Event.GetY();
                var posicionBMP_Y = ((float)bitmap.Height) / img.Height * Y;
                var posicionBMP_X = ((float)bitmap.Width) / img.Width * X;
                // ES NECESARIO INDICAR QUE ESTA DENTRO DEL OVALO..         
                var centroBitmap = bitmap.Height / 2;
                // The centre is half the bitmap height on both axes, so the palette is treated as
                // a square image with a circular wheel. A point counts only when strictly inside
                // that circle. Example: height 600 gives centre 300, and point (200, 300) has a
                // squared distance of 10000, below 90000, so its pixel becomes the preview tint.
                var dx = centroBitmap - posicionBMP_X;
                var dy = centroBitmap - posicionBMP_Y;
                if (((dx) * (dx) + (dy) * (dy) < (centroBitmap) * (centroBitmap)))
                {
                    (((img.Parent as View).FindViewById(Resource.Id.color)) as View).BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(bitmap.GetPixel((int)posicionBMP_X, (int)posicionBMP_Y)));
                }
            }
        }
    }
}
