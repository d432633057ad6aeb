/*
 * Marker drawn over a highlighted chart point. It shows the entry's Y value above the X value as
 * formatted by the given IMyAxisValueFormatter. The first refresh that succeeds asks the listener
 * to redraw the chart once, and Offset places the marker centred above the point.
 */
using Android.Content;
using Android.Widget;
using Java.Interop;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Formatter;
using MikePhil.Charting.Highlight;
using MikePhil.Charting.Renderer;
using MikePhil.Charting.Util;
using System;
using System.Runtime;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace bridarex
{
    public class XYMarkerView : MarkerView
    {

        private TextView tvContent;
        private IMyAxisValueFormatter xAxisValueFormatter;
        private MyAnimatorListener listener;
        private Boolean isfirst = true;


        public XYMarkerView(Context context, IMyAxisValueFormatter xAxisValueFormatter) : base(context, Resource.Layout.custom_marker_view)
        {
            // The context is used as the listener when it implements MyAnimatorListener. The
            // three-argument constructor replaces this listener afterwards.
            listener = context as MyAnimatorListener;
            this.xAxisValueFormatter = xAxisValueFormatter;
            this.tvContent = (TextView)FindViewById(Resource.Id.markerContent);
        }
        public XYMarkerView(Context context, IMyAxisValueFormatter xAxisValueFormatter,MyAnimatorListener listener) : this(context,xAxisValueFormatter)
        {
            this.listener = listener;
        }

        public override void RefreshContent(Entry e, Highlight highlight)
        {
            base.RefreshContent(e, highlight);
            // The number of decimal places comes from the text shown before this update, judged by
            // the digits before its first non-digit. "123.45" gives "123", so two decimals.
            // "1.2345" gives "1", and "-0.5" gives an empty first part, so both get four decimals.
            var tmp = Regex.Split(tvContent.Text, @"\D");
            var closep = "{0:0.0000}";
            if (tmp[0].Length > 1)
            {
                closep = "{0:0.00}";
            }
            try
            {
                // Any ".." in the formatted X label is collapsed to a single ".".
                tvContent.Text = string.Format(closep, ((BaseEntry)e).GetY()) + "\n" + xAxisValueFormatter.GetFormattedValue(e.GetX(), new XAxis()).Replace("..", ".");
                // isfirst is cleared only after invalidatechart returns. If a
                // NullReferenceException is thrown, for example with no listener, the next refresh
                // tries the redraw again.
                if (isfirst)
                {
                    listener.invalidatechart();
                    isfirst = false;
                }
            }
            catch (NullReferenceException e1)
            {
            }
        }
        public override MPPointF Offset
        {
            // Negative offsets shift the marker left by half its width and up by its full height.
            get { return new MPPointF(-(Width / 2), -Height); }
        }
    }
}
