// Stand-in for the MPAndroidChart fork's components (MikePhil.Charting.Components): axes, legend, description, marker view; they hold their settings and draw nothing.
using Android.Content;
using Android.Graphics;
using MikePhil.Charting.Data;
using MikePhil.Charting.Renderer;
using MikePhil.Charting.Util;

namespace MikePhil.Charting.Components
{
    public abstract partial class ComponentBase : Java.Lang.Object
    {
        public bool Enabled { get; set; } = true;
        public float XOffset { get; set; } = 5f;
        public float YOffset { get; set; } = 5f;
        public float TextSize { get; set; } = 10f;
        public int TextColor { get; set; } = unchecked((int)0xFF000000);
    }

    public abstract partial class AxisBase : ComponentBase
    {
        float max, min;
        int labelCount = 6;
        public bool IsAxisMaxCustom { get; private set; }
        public bool IsAxisMinCustom { get; private set; }
        public float AxisMaximum { get => max; set { max = value; IsAxisMaxCustom = true; } }
        public float AxisMinimum { get => min; set { min = value; IsAxisMinCustom = true; } }
        /// <summary>Kept between 2 and 25, as in the library.</summary>
        public int LabelCount { get => labelCount; set => labelCount = System.Math.Clamp(value, 2, 25); }
        public int GridColor { get; set; } = unchecked((int)0xFF808080);
        public float Granularity { get; set; } = 1f;
        public IMyAxisValueFormatter ValueFormatter { get; set; }
        public bool IsDrawAxisLineEnabled { get; private set; } = true;
        public void SetDrawAxisLine(bool enabled) => IsDrawAxisLineEnabled = enabled;
        public bool IsDrawGridLinesEnabled { get; private set; } = true;
        public void SetDrawGridLines(bool enabled) => IsDrawGridLinesEnabled = enabled;
        public bool IsDrawLabelsEnabled { get; private set; } = true;
        public void SetDrawLabels(bool enabled) => IsDrawLabelsEnabled = enabled;
        public DashPathEffect GridDashPathEffect { get; private set; }
        public void EnableGridDashedLine(float lineLength, float spaceLength, float phase) => GridDashPathEffect = new DashPathEffect(new[] { lineLength, spaceLength }, phase);
        // Fork: the paint and size of the box behind the highlighted value's label.
        public Paint MAxisRectPaint { get; set; }
        public RectF MAxisRectSize { get; set; }
        public Paint MAxisTextRectPaint { get; set; }

        /// <summary>Takes the data range unless a custom minimum/maximum was set.</summary>
        public virtual void Calculate(float dataMin, float dataMax)
        {
            // The bounds are taken as they are here; MPAndroidChart widens a zero range by 1 on
            // each side, and its YAxis also adds the top and bottom space percentages.
            if (!IsAxisMinCustom) min = dataMin;
            if (!IsAxisMaxCustom) max = dataMax;
        }
    }

    public partial class XAxis : AxisBase
    {
        public enum XAxisPosition { Top, Bottom, BothSided, TopInside, BottomInside }
        public XAxisPosition Position { get; set; } = XAxisPosition.Top;
    }

    public partial class YAxis : AxisBase
    {
        public enum AxisDependency { Left, Right }
        public enum YAxisLabelPosition { OutsideChart, InsideChart }
        public YAxisLabelPosition Position { get; set; } = YAxisLabelPosition.OutsideChart;
        public bool IsDrawTopYLabelEntryEnabled { get; private set; } = true;
        public void SetDrawTopYLabelEntry(bool enabled) => IsDrawTopYLabelEntryEnabled = enabled;
        /// <summary>Nothing is measured here: the width is the label offsets only.</summary>
        public float GetRequiredWidthSpace(Paint p) => XOffset * 2f;
    }

    public partial class Legend : ComponentBase { }

    public partial class Description : ComponentBase { }

    /// <summary>A marker whose content is inflated from a layout, as in the library.</summary>
    public partial class MarkerView : Android.Widget.RelativeLayout
    {
        public MarkerView(Context context, int layoutResource) : base(context)
        {
            Android.Views.LayoutInflater.From(context).Inflate(layoutResource, this, true);
        }
        /// <summary>
        /// Empty in this stub; MPAndroidChart's version measures and lays out the marker so its
        /// inflated content has a size when it is drawn.
        /// </summary>
        public virtual void RefreshContent(Entry e, Highlight.Highlight highlight) { }
        public virtual MPPointF Offset => new MPPointF(0, 0);
    }
}
