// Stand-in for the MPAndroidChart fork's chart views (MikePhil.Charting.Charts): they hold their data, components and settings (incl. the fork's drawings and signal lines) and draw nothing.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Interfaces;
using MikePhil.Charting.Listener;
using MikePhil.Charting.Renderer;
using MikePhil.Charting.Util;

namespace MikePhil.Charting.Charts
{
    public abstract partial class Chart : Android.Views.ViewGroup
    {
        protected Chart(Context context) : base(context) { }
        protected Chart(Context context, IAttributeSet attrs) : base(context, attrs) { }

        ChartData data;
        public ChartData Data { get => data; set => SetData(value); }
        /// <summary>Sets the data and recomputes the axes, as the library does.</summary>
        public virtual void SetData(ChartData data) { this.data = data; Highlighted = null; if (data != null) NotifyDataSetChanged(); }
        public virtual void NotifyDataSetChanged()
        {
            if (data == null) return;
            XAxis.Calculate(data.XMin, data.XMax);
        }
        public XAxis XAxis { get; } = new XAxis();
        public Legend Legend { get; } = new Legend();
        public Description Description { get; } = new Description();
        public ViewPortHandler ViewPortHandler { get; } = new ViewPortHandler();
        public float XChartMax => XAxis.AxisMaximum;
        public string NoDataText { get; private set; } = "No chart data available.";
        public void SetNoDataText(string text) => NoDataText = text;
        public bool IsTouchEnabled { get; private set; } = true;
        public void SetTouchEnabled(bool enabled) => IsTouchEnabled = enabled;
        public bool IsDrawMarkersEnabled { get; private set; } = true;
        public void SetDrawMarkers(bool enabled) => IsDrawMarkersEnabled = enabled;
        public float ExtraTopOffset { get; set; }
        public float ExtraRightOffset { get; set; }
        public float ExtraBottomOffset { get; set; }
        public float ExtraLeftOffset { get; set; }
        public bool DragDecelerationEnabled { get; set; } = true;
        /// <summary>
        /// Stored as given here; MPAndroidChart's setter keeps the coefficient within 0 to 0.999,
        /// so a value of 1 or more becomes 0.999 and a negative one becomes 0.
        /// </summary>
        public float DragDecelerationFrictionCoef { get; set; } = 0.9f;

        IOnChartValueSelectedListenerSupport selectionListener;
        public void SetOnChartValueSelectedListener(IOnChartValueSelectedListenerSupport l) => selectionListener = l;
        public IOnChartGestureListenerSupport OnChartGestureListener { get; set; }

        public Highlight.Highlight Highlighted { get; private set; }
        public void HighlightValue(Highlight.Highlight high) => HighlightValue(high, false);
        /// <summary>Highlights the entry (null clears); with callListener the selection listener is told, as in the library.</summary>
        public void HighlightValue(Highlight.Highlight high, bool callListener)
        {
            Entry e = high == null || data == null ? null : data.GetEntryForHighlight(high);
            Highlighted = e == null ? null : high;
            if (!callListener || selectionListener == null) return;
            if (Highlighted == null) selectionListener.OnNothingSelected(); else selectionListener.OnValueSelected(e, high);
        }
    }

    public abstract partial class BarLineChartBase : Chart
    {
        protected BarLineChartBase(Context context) : base(context) { }
        protected BarLineChartBase(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public YAxis AxisLeft { get; } = new YAxis();
        public YAxis AxisRight { get; } = new YAxis();
        public YAxisRenderer RendererRightYAxis { get; } = new YAxisRenderer();
        public override void NotifyDataSetChanged()
        {
            base.NotifyDataSetChanged();
            if (Data == null) return;
            // Both y axes take the joint y bounds of every data set here; MPAndroidChart gives
            // each axis only the bounds of the data sets whose AxisDependency names it, so sets on
            // the right axis do not stretch the left one.
            AxisLeft.Calculate(Data.YMin, Data.YMax);
            AxisRight.Calculate(Data.YMin, Data.YMax);
        }

        public bool IsPinchZoomEnabled { get; private set; }
        public void SetPinchZoom(bool enabled) => IsPinchZoomEnabled = enabled;
        public bool IsDrawGridBackgroundEnabled { get; private set; } = true;
        public void SetDrawGridBackground(bool enabled) => IsDrawGridBackgroundEnabled = enabled;
        public bool IsDrawBordersEnabled { get; private set; }
        public void SetDrawBorders(bool enabled) => IsDrawBordersEnabled = enabled;
        public void SetScaleEnabled(bool enabled) { ScaleXEnabled = ScaleYEnabled = enabled; }
        public bool ScaleXEnabled { get; set; } = true;
        public bool ScaleYEnabled { get; set; } = true;
        public float MinOffset { get; set; } = 15f;
        public bool DragEnabled { get; set; } = true;
        public bool DoubleTapToZoomEnabled { get; set; } = true;
        public bool AutoScaleMinMaxEnabled { get; set; }
        public bool KeepPositionOnRotation { get; set; }
        public bool DragHighlightEnabled { get; set; } = true;

        // The viewport is not measured: only its left edge and the asked range are held; zooming changes nothing.
        public float VisibleXRangeMinimum { get; private set; }
        public float VisibleXRangeMaximum { get; private set; }
        float lowestVisibleX;
        public float LowestVisibleX => Math.Max(XAxis.AxisMinimum, lowestVisibleX);
        public void SetVisibleXRange(float minXRange, float maxXRange) { VisibleXRangeMinimum = minXRange; VisibleXRangeMaximum = maxXRange; }
        public void Zoom(float scaleX, float scaleY, float x, float y) { }
        public void ZoomIn() { }
        public void ZoomOut() { }
        public void MoveViewToX(float xValue) => lowestVisibleX = xValue;
        public void MoveViewTo(float xValue, float yValue, YAxis.AxisDependency axis) => lowestVisibleX = xValue;

        // Fork members.
        public string IdChart { get; set; }
        public bool ForceRightOffset { get; set; }
        public bool IsDrawCustomMarkers { get; set; } = true;
        public float RoundCorner { get; set; }
        public bool Stopvelosity { get; set; }
        public int FillColorofSignalLebel { get; set; }
        public SignalLineData[] SignalLines { get; private set; } = new SignalLineData[0];
        public void SetSignalLineData(params SignalLineData[] lines) => SignalLines = lines ?? new SignalLineData[0];
        public int PointRadius { get; private set; }
        public int PointColor { get; private set; }
        public int PointTextColor { get; private set; }
        public void SetPointProperty(int radius, int color, int textColor) { PointRadius = radius; PointColor = color; PointTextColor = textColor; }
        public ICustomGraphicChangeListener CustomGraphicListener { get; set; }
        readonly List<CustomGraphic> graphics = new List<CustomGraphic>();
        public CustomGraphic SelectedGraphic { get; private set; }
        /// <summary>Adds a drawing; it becomes the selected one.</summary>
        public void AddCustomGraphic(CustomGraphic g) { graphics.Add(g); SelectedGraphic = g; }
        /// <summary>Removes the selected drawing.</summary>
        public void RemoveCustomGraphic() { if (SelectedGraphic != null) graphics.Remove(SelectedGraphic); SelectedGraphic = null; }
        public CustomGraphic[] GetCustomGraphic() => graphics.ToArray();
    }

    public partial class CombinedChart : BarLineChartBase
    {
        public enum DrawOrder { Bar, Bubble, Line, Candle, Scatter }
        public CombinedChart(Context context) : base(context) { }
        public CombinedChart(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public DrawOrder[] DrawOrders { get; private set; } = { DrawOrder.Bar, DrawOrder.Bubble, DrawOrder.Line, DrawOrder.Candle, DrawOrder.Scatter };
        public void SetDrawOrder(DrawOrder[] order) { if (order != null && order.Length > 0) DrawOrders = order; }
        public CombinedData CombinedData => Data as CombinedData;
        public LineData LineData => CombinedData?.LineData;
        public CandleData CandleData => CombinedData?.CandleData;
        public BarData BarData => CombinedData?.BarData;
    }
}
