// The app's touch and selection listener for the indicator charts under the main chart (the first commit lacks it).
using Android.Views;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using MikePhil.Charting.Listener;

namespace bridarex
{
    /// <summary>
    /// Listens on one indicator chart: a picked value is highlighted on every chart, and panning or
    /// zooming it moves the other charts the same way (as the main chart's own gestures do).
    /// </summary>
    public partial class IndicatorListener : Java.Lang.Object, IOnChartValueSelectedListenerSupport, IOnChartGestureListenerSupport
    {
        readonly BarLineChartBase chart;
        readonly chartCallback callback;

        public IndicatorListener(BarLineChartBase chart, chartCallback callback)
        {
            this.chart = chart;
            this.callback = callback;
        }

        public void OnValueSelected(Entry e, MikePhil.Charting.Highlight.Highlight h) => callback.valueSelectedMainChart(e, chart);
        public void OnNothingSelected() { }

        public void OnChartTranslate(MotionEvent me, float dX, float dY) => callback.syncCharts(chart, dX);
        // -100 is the screen's "not a drag" distance, as for a scale of the main chart.
        public void OnChartScale(MotionEvent me, float scaleX, float scaleY) => callback.syncCharts(chart, -100);

        public void OnChartGestureStart(MotionEvent me, ChartTouchListener.ChartGesture lastPerformedGesture) { }
        public void OnChartGestureEnd(MotionEvent me, ChartTouchListener.ChartGesture lastPerformedGesture) { }
        public void OnChartLongPressed(MotionEvent me) { }
        public void OnChartDoubleTapped(MotionEvent me) { }
        public void OnChartSingleTapped(MotionEvent me) { }
        public void OnChartFling(MotionEvent me1, MotionEvent me2, float velocityX, float velocityY) { }
    }
}
