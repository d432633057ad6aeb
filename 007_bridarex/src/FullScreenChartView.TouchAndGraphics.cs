/*
 * Handles indicator settings, drag resizing and small chart callbacks for the full-screen chart
 * activity. When the settings dialog closes, its rows are read back into the IndicatorInfo stored
 * under the indicator id, and the legend colors are updated. Handlers on the dialog's views are
 * detached, and the indicator is rebuilt either on its own pane in mass_chart or as data sets
 * drawn over mChart. Dragging changes the height of the indicator scroll area and saves it per
 * orientation when the finger lifts. A nested bottom-sheet callback changes a view's bottom
 * padding as the sheet slides.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using bridarex.Services;

namespace bridarex
{
    public partial class FullScreenChartView : Activity, MikePhil.Charting.Interfaces.ICustomGraphicChangeListener, iGraphicControl, View.IOnClickListener, View.IOnTouchListener, MikePhil.Charting.Listener.IOnChartValueSelectedListenerSupport, MikePhil.Charting.Listener.IOnChartGestureListenerSupport, MyAnimatorListener, chartCallback
    {
        private int count = 400;

        private string type = "M15";
        private string pair = "EURUSD";

        //индкаторы
        private List<BarLineChartBase> mass_chart = new List<BarLineChartBase>();

        private bool isloaded = true;

        /// <summary>
        /// Settings of each indicator, keyed by the id carried in the Tag of its color button and
        /// legend.
        /// </summary>
        Dictionary<string, IndicatorInfo> indicatorsInfo = new Dictionary<string, IndicatorInfo>();
        private byte scaleOffset = 7;//отступ снизу

        List<String> created_indicators = new List<String>();

        //ответ на запрос при создании графиков
        string result_info = "";

        public FullScreenChartView() : base()
        {

        }
        /// <summary>
        /// Copies the dialog's settings into the indicator's IndicatorInfo, then rebuilds the
        /// indicator with them and refreshes its title and legend.
        /// </summary>
        private void IndicatorClickSettings_DismissEvent(object sender, EventArgs e)
        {

            try
            {
                string id = "";
                string base_id = "";
                BarLineChartBase iChart = null;
                View main_frame = null;


                //получаем id графика и его родителя через кнопку
                LinearLayout settings_frame = dialog.FindViewById<LinearLayout>(Resource.Id.body);
                // This local count hides the count field and holds the number of line-setting rows
                // in the dialog body.
                int count = settings_frame.ChildCount;
                View inflate_settings = settings_frame.GetChildAt(0);
                // The first row's color button carries the indicator id in its Tag, and every row
                // uses the same layout ids.
                var colorButton = inflate_settings.FindViewById(Resource.Id.color);

                id = colorButton.Tag?.ToString() ?? "";

                //если график найден в сохраненных графиках
                for (int j = 0; j < mass_chart.Count; j++)
                {
                    if (mass_chart[j].IdChart == id)
                    {
                        iChart = mass_chart[j];
                        break;
                    }
                }

                // A chart in mass_chart means a separate indicator pane; otherwise the indicator
                // is drawn on the main chart and only its row in the overlay legends is searched.
                if (iChart != null)
                {
                    base_id = iChart.IdChart;
                    main_frame = (View)iChart.Parent;

                }
                else//если график не найден в сохраненных графиках, то ищем его среди неактивных 
                {
                    base_id = colorButton.Tag?.ToString() ?? "";

                    LinearLayout inactive_graphics = FindViewById<LinearLayout>(Resource.Id.layout_horizontal);
                    // Each child of layout_horizontal is an overlay entry whose legend Tag holds
                    // the indicator id. If none matches, main_frame stays null.
                    for (int j = 0; j < inactive_graphics.ChildCount; j++)
                    {
                        string tag = inactive_graphics.GetChildAt(j).FindViewById(Resource.Id.legend).Tag?.ToString() ?? "";
                        if (tag == base_id)
                        {
                            main_frame = inactive_graphics.GetChildAt(j);
                            break;
                        }
                    }
                }

                // base_id must already be a key here, since the indexer throws for a missing key.
                IndicatorInfo indicatorInfo = indicatorsInfo[base_id];


                // Row 0 sets the main line, row 1 the long line and every later row the short
                // line, so with four rows the fourth row's values are the ones kept. Each row also
                // sets one of the legend's three colors.
                for (int j = 0; j < count; j++)
                {
                    inflate_settings = settings_frame.GetChildAt(j);
                    Android.Graphics.Color color_of_settings = (inflate_settings.FindViewById<ImageView>(Resource.Id.color).Drawable as ColorCircleDrawable).getColor();
                    int width_of_settings = inflate_settings.FindViewById<SeekBar>(Resource.Id.size_line).Progress;
                    bool isvisible_of_settings = inflate_settings.FindViewById<CheckBox>(Resource.Id.show_line).Checked;

                    if (j == 0)
                    {
                        indicatorInfo.visible_line = isvisible_of_settings;
                        indicatorInfo.width_line = width_of_settings;
                        // The color is stored as a packed ARGB int.
                        indicatorInfo.color_line = (int)color_of_settings;
                        main_frame.FindViewById<ImageViewWithColors>(Resource.Id.legend).color1 = color_of_settings;
                    }
                    else if (j == 1)
                    {
                        indicatorInfo.visible_long = isvisible_of_settings;
                        indicatorInfo.width_long = width_of_settings;
                        indicatorInfo.color_long = (int)color_of_settings;
                        main_frame.FindViewById<ImageViewWithColors>(Resource.Id.legend).color2 = color_of_settings;
                    }
                    else
                    {
                        indicatorInfo.visible_short = isvisible_of_settings;
                        indicatorInfo.width_short = width_of_settings;
                        indicatorInfo.color_short = (int)color_of_settings;
                        main_frame.FindViewById<ImageViewWithColors>(Resource.Id.legend).color3 = color_of_settings;
                    }

                    // Detaches the color picker from each row so handlers don't pile up if these
                    // views are wired again.
                    inflate_settings.FindViewById(Resource.Id.color).Click -= ColorPickerClick;
                }



                //если индикатор имеет настройки
                settings_frame = dialog.FindViewById<LinearLayout>(Resource.Id.lines);
                count = settings_frame.ChildCount;
                if (count != 0)
                {

                    //настройка type
                    Spinner spiner = settings_frame.GetChildAt(count - 1).FindViewById<Spinner>(Resource.Id.spinnerLine);
                    // A visible spinner is the last row, so count drops by one and the slider loop
                    // below skips it.
                    if (spiner.Visibility == ViewStates.Visible)
                    {
                        count--;
                        indicatorInfo.type = spiner.SelectedItem?.ToString() ?? "";
                    }

                    for (int j = 0; j < count; j++)
                    {
                        var seek = settings_frame.GetChildAt(j).FindViewById<SeekBar>(Resource.Id.size_line);
                        seek.ProgressChanged -= Seek_ProgressChanged;
                        if (j == 0)
                        {
                            // A slider at 0 gives period 1. Progress 13 gives 14. Only the first
                            // three slider rows are read.
                            indicatorInfo.period_line = seek.Progress + 1;//не ноль
                        }
                        else if (j == 1)
                        {
                            indicatorInfo.period_long = seek.Progress + 1;
                        }
                        else if (j == 2)
                        {
                            indicatorInfo.period_short = seek.Progress + 1;
                        }
                    }
                }


                // The indicator's title is in the parent of main_frame, whether that is a pane or
                // an overlay entry.
                TextView textView = ((View)main_frame.Parent).FindViewById<TextView>(Resource.Id.name);

                // Drops exactly one trailing character, so "rsi2" becomes "rsi"; an id with a
                // two-digit suffix keeps a digit and reaches the default case.
                string full_name = base_id.Substring(0, base_id.Length - 1);//убираем номер
                switch (full_name)
                {
                    case "adx":
                        // Pane indicators are rebuilt on the chart found in mass_chart.
                        ADXCreate(iChart, false);
                        textView.Text = "ADX (" + indicatorInfo.period_line + ")";
                        break;
                    case "atr":
                        ATRCreate(iChart, false);
                        textView.Text = "ATR (" + indicatorInfo.period_line + ")";
                        break;
                    // AO has no periods, so its title is left as it is.
                    case "ao":
                        AOCreate(iChart, false);
                        break;
                    case "uo":
                        UOCreate(iChart, false);
                        textView.Text = "UO (" + indicatorInfo.period_line + ", " + indicatorInfo.period_short + ", " + indicatorInfo.period_long + ")";
                        break;
                    case "rc":
                        ROCCreate(iChart, false);
                        textView.Text = "ROC (" + indicatorInfo.period_line + ")";
                        break;
                    case "%R":
                        WRCreate(iChart, false);
                        textView.Text = "%R (" + indicatorInfo.period_line + ")";
                        break;
                    case "rsi":
                        RSICreate(iChart, false);
                        textView.Text = "RSI (" + indicatorInfo.period_line + ")";
                        break;
                    case "cci":
                        CCICreate(iChart, false);
                        textView.Text = "CCI (" + indicatorInfo.period_line + ")";
                        break;
                    case "macd":
                        MACDCreate(iChart, false);
                        textView.Text = "MACD (" + indicatorInfo.period_short + ", " + indicatorInfo.period_long + ", " + indicatorInfo.type + ", " + indicatorInfo.period_line + ")";
                        break;
                    case "stochastic":
                        StochasticCreate(iChart, false);
                        textView.Text = "Stochastic (" + indicatorInfo.period_line + ", " + indicatorInfo.period_short + ", " + indicatorInfo.period_long + ")";
                        break;
                    case "momentum":
                        MomentumCreate(iChart, false);
                        textView.Text = "Momentum (" + indicatorInfo.period_line + ", " + indicatorInfo.type + ")";
                        break;
                    case "demarker":
                        DemarkerCreate(iChart, false);
                        textView.Text = "DeMarker (" + indicatorInfo.period_line + ")";
                        break;
                    case "dmi":
                        DMICreate(iChart, false);
                        textView.Text = "DMI (" + indicatorInfo.period_line + ")";
                        break;
                    case "alligator":
                        // Overlay indicators are data sets on mChart's line data. Index 0 is
                        // skipped, and the first set labelled base_id is followed directly by the
                        // indicator's other sets.
                        var alligator_sets = ((LineData)((CombinedData)mChart.Data).LineData).DataSets;
                        //проверка является ли сет первым из списка сетов заданного индикатора
                        for (int i = 1; i < alligator_sets.Count; i++)
                        {
                            LineDataSet iSet = (LineDataSet)alligator_sets[i];
                            if (iSet.Label == base_id)
                            {
                                // Alligator takes three consecutive sets, starting at the match.
                                AlligatorCreate(iSet, (LineDataSet)alligator_sets[i + 1], (LineDataSet)alligator_sets[i + 2],indicatorInfo.id_indocator);
                                break;
                            }
                        }
                        textView.Text = "Alligator (" + indicatorInfo.period_line + ", " + indicatorInfo.period_long + ", " + indicatorInfo.period_short + ")";
                        break;
                    case "envelope":
                        var envelope_sets = ((LineData)((CombinedData)mChart.Data).LineData).DataSets;
                        //проверка является ли сет первым из списка сетов заданного индикатора
                        for (int i = 1; i < envelope_sets.Count; i++)
                        {
                            var iSet = (LineDataSet)envelope_sets[i];
                            if (iSet.Label == base_id)
                            {
                                // Envelope is rebuilt through EMACreate with its two sets, as EMA
                                // is below.
                                EMACreate(iSet, (LineDataSet)envelope_sets[i + 1], indicatorInfo.id_indocator);
                                break;
                            }
                        }
                        // The title shows period_long divided by 10.
                        textView.Text = "Envelope (" + indicatorInfo.period_line + ", " + indicatorInfo.period_long / 10 + ")";
                        break;
                    case "ema":
                        var ema_sets = ((LineData)((CombinedData)mChart.Data).LineData).DataSets;
                        //проверка является ли сет первым из списка сетов заданного индикатора
                        for (int i = 1; i < ema_sets.Count; i++)
                        {
                            LineDataSet iSet = (LineDataSet)ema_sets[i];
                            if (iSet.Label == base_id)
                            {
                                EMACreate(iSet, (LineDataSet)ema_sets[i + 1], indicatorInfo.id_indocator);
                                break;
                            }
                        }

                        textView.Text = "EMA (" + indicatorInfo.period_line + ", " + indicatorInfo.period_long + ")";
                        break;
                    case "sma":
                        // The "sma" id is rebuilt by SMMACreate from its single set and titled
                        // SMMA.
                        var smma_sets = ((LineData)((CombinedData)mChart.Data).LineData).DataSets;
                        //проверка является ли сет первым из списка сетов заданного индикатора
                        for (int i = 1; i < smma_sets.Count; i++)
                        {
                            LineDataSet iSet = (LineDataSet)smma_sets[i];
                            if (iSet.Label == base_id)
                            {
                                SMMACreate(iSet, indicatorInfo.id_indocator);
                                break;
                            }
                        }
                        textView.Text = "SMMA (" + indicatorInfo.period_line + ", " + indicatorInfo.type + ")";
                        break;
                    default:
                        break;
                }

                // Only the chart that holds the indicator needs redrawing: the pane, or mChart for
                // overlays.
                if (iChart != null)
                {
                    iChart.Invalidate();
                }
                else
                {
                    mChart.Invalidate();
                }

                // Detaches the back arrow's dismiss handler along with the other dialog handlers.
                dialog.FindViewById(Resource.Id.arrow).Click -= Dialog_DismissEvent_Form_Back;

                // Pane heights are laid out again after the rebuild.
                ResizeCharts(false);
            }
            catch (ArgumentOutOfRangeException ex)
            {

            }
        }

        /// <summary>
        /// Drag handler that resizes the scroll area holding the indicator panes, ChartHolder. It
        /// returns true, so it consumes every event it gets.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {

            myScrollView Scroll = FindViewById<myScrollView>(Resource.Id.ChartHolder);

            switch ((MotionEventActions)e.ActionMasked)
            {
                case MotionEventActions.Down:
                    fistPointY = e.GetY();
                    // Scrolling is turned off during the drag so the scroll view doesn't take the
                    // gesture.
                    Scroll.setEnableScrolling(false);
                    break;
                case MotionEventActions.Move:

                    // The delta is measured from the Down position.
                    float yDelta = e.GetY() - fistPointY;

                    // Allows the new height only strictly between one sixth and two thirds of the
                    // window height. For a 1800-pixel window that is 300 to 1200, both exclusive.
                    if (Window.DecorView.Height / 6 < height_indicators + (int)yDelta && Window.DecorView.Height / 3 * 2 > height_indicators + (int)yDelta)
                    {
                        ViewGroup.LayoutParams layoutParams = Scroll.LayoutParameters;
                        height_indicators += (int)yDelta;
                        layoutParams.Height = height_indicators;
                        Scroll.LayoutParameters = layoutParams;

                        // Records that the user has changed the height.
                        isresize = true;

                        if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
                        {
                            // Charts are resized only once the area is taller than the window
                            // height divided by 4.5 in portrait (400 of 1800) or by 4 in landscape
                            // (450 of 1800).
                            if ((float)Window.DecorView.Height / 4.5f < height_indicators)
                            {
                                ResizeCharts(false);
                            }
                        }
                        else
                        {
                            if ((float)Window.DecorView.Height / 4f < height_indicators)
                            {
                                ResizeCharts(false);
                            }
                        }
                    }
                    break;
                case MotionEventActions.Up:

                    ISharedPreferences pref = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
                    ISharedPreferencesEditor editor = pref.Edit();

                    // Lifting the finger turns scrolling back on.
                    Scroll.setEnableScrolling(true);
                    if (Resources.Configuration.Orientation == Android.Content.Res.Orientation.Portrait)
                    {
                        // Portrait and landscape heights are saved under separate keys; Apply
                        // writes asynchronously.
                        editor.PutInt("height_indicators", height_indicators).Apply();
                    }
                    else
                    {
                        editor.PutInt("height_indicators_land", height_indicators).Apply();
                    }
                    break;
            }

            return true;
        }
        //всргда один графк
        public CombinedChart getChart()
        {
            return mChart;
        }
        public Android.App.Dialog getDialog()
        {
            return dialog;
        }

        /// <summary>
        /// Bottom-sheet callback that eases a view's bottom padding from startH toward endH as the
        /// sheet slides.
        /// </summary>
        private class listenerBottomSheet : Google.Android.Material.BottomSheet.BottomSheetBehavior.BottomSheetCallback
        {
            View mParams;
            float startH;
            float delta;
            public listenerBottomSheet(float h, View mParams, float endH
)
            {
                startH = h;
                this.mParams = mParams;
                delta = endH - startH;
            }
            public override void OnSlide(View bottomSheet, float newState)
            {
                // The offset is 1 when expanded and 0 when collapsed, and goes negative toward
                // hidden. With h 100 and endH 400, offset 0.5 gives 250 and offset -1 gives 700.
                mParams.SetPadding(0, 0, 0, (int)(startH + (1f - newState) * delta));
                mParams.RequestLayout();
            }


            public override void OnStateChanged(View p0, int p1)
            {
            }
        }

        /// <summary>
        /// Passes the chosen custom drawing, the modal layout and this activity to the graphics
        /// helper, which sets it up for editing.
        /// </summary>
        public void GraphicSelected(CustomGraphic p0)
        {
            graphics.congigCurrentGraphic(p0, FindViewById<ModalLayout>(Resource.Id.modalLayout), this);
        }

        public void PointAdded(int p0)
        {
        }

        public void closeKeyboard()
        {
            InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(InputMethodService);
            // Uses the decor view's window token so the keyboard is hidden whichever view has
            // focus.
            inputMethodManager.HideSoftInputFromWindow(Window.DecorView.RootView.WindowToken, 0);
        }
    }
}
