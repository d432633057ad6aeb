// Stand-in for the MPAndroidChart fork's data classes (MikePhil.Charting.Data): entries, data sets and chart data with their real bookkeeping (entries, min/max).
using System;
using System.Collections;
using System.Collections.Generic;
using MikePhil.Charting.Components;
using MikePhil.Charting.Interfaces.Datasets;

namespace MikePhil.Charting.Data
{
    public partial class BaseEntry : Java.Lang.Object
    {
        float y;
        public BaseEntry(float y) { this.y = y; }
        public virtual float GetY() => y;
        public virtual void SetY(float y) { this.y = y; }
    }

    public partial class Entry : BaseEntry
    {
        float x;
        public Entry(float x, float y) : base(y) { this.x = x; }
        public virtual float GetX() => x;
        public virtual void SetX(float x) { this.x = x; }
    }

    public partial class BarEntry : Entry
    {
        public BarEntry(float x, float y) : base(x, y) { }
    }

    public partial class CandleEntry : Entry
    {
        public CandleEntry(float x, float shadowH, float shadowL, float open, float close) : base(x, (shadowH + shadowL) / 2f)
        {
            High = shadowH; Low = shadowL; Open = open; Close = close;
        }
        public float High { get; set; }
        public float Low { get; set; }
        public float Open { get; set; }
        public float Close { get; set; }
    }

    /// <summary>Label, colours and flags shared by every data set.</summary>
    public abstract partial class BaseDataSet : Java.Lang.Object
    {
        protected BaseDataSet(string label) { Label = label; }
        public string Label { get; set; }
        public bool Visible { get; set; } = true;
        public bool HighlightEnabled { get; set; } = true;
        public YAxis.AxisDependency AxisDependency { get; set; } = YAxis.AxisDependency.Left;
        public IList<int> Colors { get; private set; } = new List<int> { unchecked((int)0xFF8CEAFF) };
        public int Color { get => Colors[0]; set => Colors = new List<int> { value }; }
        public void SetColor(int color) => Color = color;
        public void SetColor(int color, int alpha) => Color = (color & 0xFFFFFF) | (alpha << 24);
        public void SetColors(params int[] colors) => Colors = new List<int>(colors);
        public bool IsDrawValuesEnabled { get; private set; } = true;
        public void SetDrawValues(bool enabled) => IsDrawValuesEnabled = enabled;
        public bool IsDrawIconsEnabled { get; private set; } = true;
        public void SetDrawIcons(bool enabled) => IsDrawIconsEnabled = enabled;
    }

    /// <summary>The entries of one series, with their x/y bounds kept up to date.</summary>
    public partial class DataSet : BaseDataSet, IDataSet
    {
        List<Entry> entries;
        public DataSet(IList values, string label) : base(label) { Values = values; }

        /// <summary>Set: takes a copy of the given entries (as the Java binding does) and recomputes the bounds.</summary>
        public IList Values
        {
            get => entries;
            set { entries = new List<Entry>(); if (value != null) foreach (Entry e in value) entries.Add(e); CalcMinMax(); }
        }
        public float XMin { get; protected set; }
        public float XMax { get; protected set; }
        public float YMin { get; protected set; }
        public float YMax { get; protected set; }
        public int EntryCount => entries.Count;
        public Entry GetEntryForIndex(int index) => entries[index];

        public virtual void CalcMinMax()
        {
            XMin = YMin = float.MaxValue; XMax = YMax = -float.MaxValue;
            foreach (var e in entries) CalcMinMax(e);
        }
        protected void CalcMinMax(Entry e)
        {
            XMin = Math.Min(XMin, e.GetX()); XMax = Math.Max(XMax, e.GetX());
            CalcMinMaxY(e);
        }
        protected virtual void CalcMinMaxY(Entry e) { YMin = Math.Min(YMin, e.GetY()); YMax = Math.Max(YMax, e.GetY()); }

        public bool AddEntry(Entry e) { if (e == null) return false; entries.Add(e); CalcMinMax(e); return true; }
        public void NotifyDataSetChanged() => CalcMinMax();

        /// <summary>Fork: puts the given entries in front (shifting the held ones right by their count) or, without the flag, after the held ones.</summary>
        public void AddEntrys(IList values, bool shift)
        {
            var add = new List<Entry>();
            foreach (Entry e in values) add.Add(e);
            if (shift) { foreach (var e in entries) e.SetX(e.GetX() + add.Count); entries.InsertRange(0, add); }
            else entries.AddRange(add);
            CalcMinMax();
        }

        /// <summary>The entry whose x is closest to xValue (entries sorted by x); among equal x, the one closest to closestToY unless it is NaN.</summary>
        public Entry GetEntryForXValue(float xValue, float closestToY)
        {
            if (entries.Count == 0) return null;
            int lo = 0, hi = entries.Count - 1;
            while (lo < hi)
            {
                int m = (lo + hi) / 2;
                float d1 = entries[m].GetX() - xValue, d2 = entries[m + 1].GetX() - xValue;
                if (Math.Abs(d2) <= Math.Abs(d1)) lo = m + 1; else hi = m;
            }
            float x = entries[lo].GetX();
            while (lo > 0 && entries[lo - 1].GetX() == x) lo--;
            if (float.IsNaN(closestToY)) return entries[lo];
            int best = lo;
            for (int i = lo; i < entries.Count && entries[i].GetX() == x; i++)
                if (Math.Abs(entries[i].GetY() - closestToY) < Math.Abs(entries[best].GetY() - closestToY)) best = i;
            return entries[best];
        }
    }

    public partial class BarLineScatterCandleBubbleDataSet : DataSet
    {
        public BarLineScatterCandleBubbleDataSet(IList values, string label) : base(values, label) { }
        public int HighLightColor { get; set; } = unchecked((int)0xFFFFBB73);
    }

    public partial class LineScatterCandleRadarDataSet : BarLineScatterCandleBubbleDataSet
    {
        public LineScatterCandleRadarDataSet(IList values, string label) : base(values, label) { }
    }

    public partial class LineRadarDataSet : LineScatterCandleRadarDataSet
    {
        public LineRadarDataSet(IList values, string label) : base(values, label) { }
        public float LineWidth { get; set; } = 2.5f;
        public Android.Graphics.Drawables.Drawable FillDrawable { get; set; }
        public bool IsDrawFilledEnabled { get; private set; }
        public void SetDrawFilled(bool filled) => IsDrawFilledEnabled = filled;
    }

    public partial class LineDataSet : LineRadarDataSet, ILineDataSet
    {
        public enum Mode { Linear, Stepped, CubicBezier, HorizontalBezier }
        public LineDataSet(IList values, string label) : base(values, label) { }
        Mode mode = Mode.Linear;
        public Mode GetMode() => mode;
        public void SetMode(Mode mode) => this.mode = mode;
        public bool IsDrawCirclesEnabled { get; private set; } = true;
        public void SetDrawCircles(bool enabled) => IsDrawCirclesEnabled = enabled;
        // Fork: guide levels of an oscillator; the y bounds take them in.
        public LimitLines LimitLines { get; set; }
        public int ColorLimitLines { get; set; }
        public override void CalcMinMax()
        {
            base.CalcMinMax();
            if (LimitLines == null) return;
            YMin = Math.Min(YMin, Math.Min(LimitLines.Top, LimitLines.Bottom)); YMax = Math.Max(YMax, Math.Max(LimitLines.Top, LimitLines.Bottom));
        }
    }

    /// <summary>Fork: the upper and lower guide levels of a line data set.</summary>
    public partial class LimitLines : Java.Lang.Object
    {
        public LimitLines(float top, float bottom) { Top = top; Bottom = bottom; }
        public float Top { get; }
        public float Bottom { get; }
    }

    public partial class CandleDataSet : LineScatterCandleRadarDataSet
    {
        public CandleDataSet(IList values, string label) : base(values, label) { }
        protected override void CalcMinMaxY(Entry e)
        {
            var c = (CandleEntry)e;
            YMin = Math.Min(YMin, c.Low); YMax = Math.Max(YMax, c.High);
        }
        public int ShadowColor { get; set; } = -1;
        /// <summary>
        /// Stored as given here; MPAndroidChart's setShadowWidth converts the value from dp to
        /// pixels.
        /// </summary>
        public float ShadowWidth { get; set; } = 3f;
        public bool ShadowColorSameAsCandle { get; set; }
        public int DecreasingColor { get; set; } = -1;
        public int IncreasingColor { get; set; } = -1;
        public int NeutralColor { get; set; } = -1;
        public Android.Graphics.Paint.Style DecreasingPaintStyle { get; set; }
        public Android.Graphics.Paint.Style IncreasingPaintStyle { get; set; }
    }

    public partial class BarDataSet : BarLineScatterCandleBubbleDataSet
    {
        public BarDataSet(IList values, string label) : base(values, label) { }
    }

    /// <summary>The data sets of a chart and their joint bounds.</summary>
    public partial class ChartData : Java.Lang.Object
    {
        protected List<IDataSet> sets = new List<IDataSet>();
        public ChartData() { }
        public ChartData(IEnumerable sets) { foreach (IDataSet s in sets) this.sets.Add(s); CalcMinMax(); }

        /// <summary>The live list (a List, so also usable as a plain IList, as the callers do).</summary>
        public List<IDataSet> DataSets => sets;
        public int DataSetCount => sets.Count;
        public virtual IDataSet GetDataSetByIndex(int index) => index < 0 || index >= sets.Count ? null : sets[index];
        public int EntryCount { get { int n = 0; foreach (var s in sets) n += s.EntryCount; return n; } }
        public float XMin { get; protected set; }
        public float XMax { get; protected set; }
        public float YMin { get; protected set; }
        public float YMax { get; protected set; }

        public virtual void CalcMinMax()
        {
            XMin = YMin = float.MaxValue; XMax = YMax = -float.MaxValue;
            foreach (var s in sets) Include(s);
        }
        protected void Include(IDataSet s)
        {
            if (s.EntryCount == 0) return;
            XMin = Math.Min(XMin, s.XMin); XMax = Math.Max(XMax, s.XMax);
            YMin = Math.Min(YMin, s.YMin); YMax = Math.Max(YMax, s.YMax);
        }
        public void NotifyDataChanged() => CalcMinMax();
        public void AddDataSet(IDataSet d) { if (d == null) return; sets.Add(d); Include(d); }
        public bool RemoveDataSet(IDataSet d) { bool r = sets.Remove(d); if (r) CalcMinMax(); return r; }
        public bool RemoveDataSet(int index) => index >= 0 && index < sets.Count && RemoveDataSet(sets[index]);

        public void AddEntry(Entry e, int dataSetIndex)
        {
            if (dataSetIndex < 0 || dataSetIndex >= sets.Count) return;
            if (sets[dataSetIndex].AddEntry(e)) Include(sets[dataSetIndex]);
        }
        /// <summary>Fork: adds the entries to the set at dataSetIndex (see DataSet.AddEntrys).</summary>
        public void AddEntrys(IList values, int dataSetIndex, bool shift)
        {
            if (dataSetIndex < 0 || dataSetIndex >= sets.Count) return;
            ((DataSet)sets[dataSetIndex]).AddEntrys(values, shift);
            CalcMinMax();
        }
        public virtual Entry GetEntryForHighlight(Highlight.Highlight h)
            => h.DataSetIndex >= sets.Count ? null : sets[h.DataSetIndex].GetEntryForXValue(h.X, h.Y);

        public bool IsDrawValuesEnabled { get; private set; } = true;
        public void SetDrawValues(bool enabled) { IsDrawValuesEnabled = enabled; foreach (var s in sets) (s as BaseDataSet)?.SetDrawValues(enabled); }
    }

    public partial class BarLineScatterCandleBubbleData : ChartData
    {
        public BarLineScatterCandleBubbleData() { }
        public BarLineScatterCandleBubbleData(IEnumerable sets) : base(sets) { }
    }

    public partial class LineData : BarLineScatterCandleBubbleData
    {
        public LineData() { }
        public LineData(params ILineDataSet[] sets) : base(sets) { }
        public LineData(IList<ILineDataSet> sets) : base(sets) { }
    }

    public partial class CandleData : BarLineScatterCandleBubbleData
    {
        public CandleData() { }
        public CandleData(params CandleDataSet[] sets) : base(sets) { }
    }

    public partial class BarData : BarLineScatterCandleBubbleData
    {
        public BarData() { }
        public BarData(params BarDataSet[] sets) : base(sets) { }
        public float BarWidth { get; set; } = 0.85f;
    }

    /// <summary>Line, candle and bar data shown in one chart; its data sets are theirs, in that order.</summary>
    public partial class CombinedData : BarLineScatterCandleBubbleData
    {
        public LineData LineData { get; private set; }
        public CandleData CandleData { get; private set; }
        public BarData BarData { get; private set; }
        public void SetData(LineData data) { LineData = data; NotifyDataChanged(); }
        public void SetData(CandleData data) { CandleData = data; NotifyDataChanged(); }
        public void SetData(BarData data) { BarData = data; NotifyDataChanged(); }

        public override void CalcMinMax()
        {
            sets.Clear();
            // Sets are gathered in line, candle, bar order here; MPAndroidChart's CombinedData
            // gathers line, bar, scatter, candle and then bubble data, so a data set's index can
            // differ between the two.
            foreach (var d in new ChartData[] { LineData, CandleData, BarData })
                if (d != null) { d.CalcMinMax(); foreach (IDataSet s in d.DataSets) sets.Add(s); }
            base.CalcMinMax();
        }
        public override Entry GetEntryForHighlight(Highlight.Highlight h)
        {
            var all = new ChartData[] { LineData, CandleData, BarData };
            // DataIndex picks by fixed slot here (0 line, 1 candle, 2 bar, with empty slots
            // counted), and the entry nearest in y is returned; MPAndroidChart counts only the
            // data that are set, in its own order, and returns an entry only if its y equals the
            // highlight's y (or any entry when that y is NaN), else null.
            var d = h.DataIndex >= 0 && h.DataIndex < all.Length ? all[h.DataIndex] : null;
            return d?.GetEntryForHighlight(h);
        }
    }
}

namespace MikePhil.Charting.Interfaces.Datasets
{
    public partial interface IDataSet
    {
        string Label { get; set; }
        bool Visible { get; set; }
        int EntryCount { get; }
        float XMin { get; }
        float XMax { get; }
        float YMin { get; }
        float YMax { get; }
        bool AddEntry(Data.Entry e);
        Data.Entry GetEntryForXValue(float xValue, float closestToY);
    }
    public partial interface ILineDataSet : IDataSet { }
}
