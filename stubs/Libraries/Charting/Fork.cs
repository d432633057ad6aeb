// Stand-in for the MPAndroidChart fork's own members (drawings, signal lines, their listener, the axis formatter) and the small library types the app names (highlight, listeners, renderer, point, viewport).
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using Com.Github.Mikephil.Charting.Model;
using MikePhil.Charting.Data;

namespace MikePhil.Charting.Data
{
    /// <summary>Fork: a horizontal dashed line at a price, with its label box.</summary>
    public partial class SignalLineData : Java.Lang.Object
    {
        public SignalLineData(float value, int color, RectF labelRect, float lineWidth, DashPathEffect effect, float textPadding = 0f)
        {
            Value = value; Color = color; LabelRect = labelRect; LineWidth = lineWidth; Effect = effect; TextPadding = textPadding;
        }
        public float Value { get; set; }
        public int Color { get; set; }
        public RectF LabelRect { get; set; }
        public float LineWidth { get; set; }
        public DashPathEffect Effect { get; set; }
        public float TextPadding { get; set; }
    }

    /// <summary>Fork: one level of a drawing (e.g. a Fibonacci ratio) with its colour and visibility.</summary>
    public partial class ParamInstr : Java.Lang.Object
    {
        public ParamInstr(float value, int color) { Value = value; Color = color; }
        public float Value { get; set; }
        public int Color { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>Fork: a drawing on the chart (line, ray, shape, text, channel, Fibonacci/Gann tools); points are held as x,y pairs in Coordinates.</summary>
    public partial class CustomGraphic : Java.Lang.Object
    {
        public CustomGraphic(int width, int color, TypeCustomGraphic type) : this(-1, width, color, type) { }
        public CustomGraphic(int angle, int width, int color, TypeCustomGraphic type)
        {
            Angle = angle; Width = width; Backcolor = color; TypeCustomGraphic = type;
            float[] levels = type == TypeCustomGraphic.FanGann ? new float[] { 8, 4, 3, 2, 1, 2, 3, 4, 8 }
                : type == TypeCustomGraphic.FibonachiCorrection || type == TypeCustomGraphic.ArcFibonachi || type == TypeCustomGraphic.ShapeFibonachi || type == TypeCustomGraphic.BoxGunn
                    ? new float[] { 0f, 0.236f, 0.382f, 0.5f, 0.618f, 0.786f, 1f } : new float[0];
            foreach (var v in levels) ParamsInstr.Add(new ParamInstr(v, color));
        }
        public CustomGraphic(string text, int textColor, int textSize, int typeface) : this(-1, 0, textColor, TypeCustomGraphic.Text)
        {
            Text = text; Textcolor = textColor; Textsize = textSize; Typeface = typeface;
        }
        public TypeCustomGraphic TypeCustomGraphic { get; }
        public int Angle { get; }
        public int Width { get; set; }
        public int Backcolor { get; set; }
        public string Text { get; set; }
        public int Textcolor { get; set; }
        public int Textsize { get; set; }
        public int Typeface { get; set; }
        public IList<ParamInstr> ParamsInstr { get; } = new List<ParamInstr>();
        public IList<float> Coordinates { get; } = new List<float>();
        public int InstrumentChanges { get; private set; }
        public void NotifyInstumentChange() => InstrumentChanges++;
    }
}

namespace Com.Github.Mikephil.Charting.Model
{
    /// <summary>Fork: the kind of a drawing (a Java enum: Name() gives the constant's name).</summary>
    public sealed partial class TypeCustomGraphic : Java.Lang.Object
    {
        readonly string name;
        TypeCustomGraphic(string name) { this.name = name; }
        public string Name() => name;
        public override string ToString() => name;
        public static readonly TypeCustomGraphic Line = new TypeCustomGraphic("Line"), Rect = new TypeCustomGraphic("Rect"),
            Shape = new TypeCustomGraphic("Shape"), Ray = new TypeCustomGraphic("Ray"), Oval = new TypeCustomGraphic("Oval"),
            Cut = new TypeCustomGraphic("Cut"), Cross = new TypeCustomGraphic("Cross"), Arrow = new TypeCustomGraphic("Arrow"),
            Text = new TypeCustomGraphic("Text"), DisjointChannel = new TypeCustomGraphic("DisjointChannel"),
            ParallelChannel = new TypeCustomGraphic("ParallelChannel"), ArcFibonachi = new TypeCustomGraphic("ArcFibonachi"),
            FanGann = new TypeCustomGraphic("FanGann"), InclineFan = new TypeCustomGraphic("InclineFan"), Fork = new TypeCustomGraphic("Fork"),
            ShapeFibonachi = new TypeCustomGraphic("ShapeFibonachi"), BoxGunn = new TypeCustomGraphic("BoxGunn"),
            FibonachiCorrection = new TypeCustomGraphic("FibonachiCorrection"), ShifFork = new TypeCustomGraphic("ShifFork"),
            ChangedShifFork = new TypeCustomGraphic("ChangedShifFork"), InsideFork = new TypeCustomGraphic("InsideFork");
    }
}

// The app also imports these two Java-named packages of the fork (Services/GraphicController.cs) and calls nothing else of them.
namespace Com.Github.Mikephil.Charting.Charts { public static partial class ChartsPackage { } }
namespace Com.Github.Mikephil.Charting.Highlight { public static partial class HighlightPackage { } }

namespace MikePhil.Charting.Interfaces
{
    /// <summary>Fork: told when a drawing is selected or gets a point.</summary>
    public partial interface ICustomGraphicChangeListener
    {
        void GraphicSelected(CustomGraphic p0);
        void PointAdded(int p0);
    }
}

namespace MikePhil.Charting.Renderer
{
    /// <summary>Fork: the axis label formatter.</summary>
    public partial interface IMyAxisValueFormatter
    {
        string GetFormattedValue(float value, Components.AxisBase axis);
    }

    public partial class YAxisRenderer : Java.Lang.Object
    {
        public Paint PaintAxisLabels { get; } = new Paint();
    }
}

namespace MikePhil.Charting.Highlight
{
    public partial class Highlight : Java.Lang.Object
    {
        public Highlight(float x, float y, int dataSetIndex) { X = x; Y = y; DataSetIndex = dataSetIndex; }
        public float X { get; }
        public float Y { get; }
        public int DataSetIndex { get; }
        /// <summary>In combined data: which of its data objects (line, candle, bar) is meant.</summary>
        public int DataIndex { get; set; } = -1;
    }
}

namespace MikePhil.Charting.Listener
{
    public partial interface IOnChartValueSelectedListenerSupport
    {
        void OnValueSelected(Entry e, Highlight.Highlight h);
        void OnNothingSelected();
    }

    public partial interface IOnChartGestureListenerSupport
    {
        void OnChartGestureStart(MotionEvent me, ChartTouchListener.ChartGesture lastPerformedGesture);
        void OnChartGestureEnd(MotionEvent me, ChartTouchListener.ChartGesture lastPerformedGesture);
        void OnChartLongPressed(MotionEvent me);
        void OnChartDoubleTapped(MotionEvent me);
        void OnChartSingleTapped(MotionEvent me);
        void OnChartFling(MotionEvent me1, MotionEvent me2, float velocityX, float velocityY);
        void OnChartScale(MotionEvent me, float scaleX, float scaleY);
        void OnChartTranslate(MotionEvent me, float dX, float dY);
    }

    public abstract partial class ChartTouchListener : Java.Lang.Object
    {
        public enum ChartGesture { None, Drag, XZoom, YZoom, PinchZoom, Rotate, SingleTap, DoubleTap, Fling }
    }
}

namespace MikePhil.Charting.Util
{
    public partial class MPPointF : Java.Lang.Object
    {
        public MPPointF(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>Holds the touch matrix and scale limits; nothing is measured.</summary>
    public partial class ViewPortHandler : Java.Lang.Object
    {
        public Matrix MatrixTouch { get; private set; } = new Matrix();
        public float MaxScaleY { get; private set; } = float.MaxValue;
        public void SetMaximumScaleY(float yScale) => MaxScaleY = yScale < 1f ? 1f : yScale;
        public Matrix Refresh(Matrix newMatrix, View chart, bool invalidate)
        {
            MatrixTouch = newMatrix;
            if (invalidate) chart.Invalidate();
            return newMatrix;
        }
    }
}

// The app imports these packages of the library and names nothing in them.
namespace MikePhil.Charting.Animation { public partial class ChartAnimator : Java.Lang.Object { } }
namespace MikePhil.Charting.Formatter { public partial interface IValueFormatter { } }
namespace MikePhil.Charting.Interfaces.Dataprovider { public partial interface ICombinedDataProvider { } }
