// Stand-in for Android.Util of Mono.Android: Log (to the console's error stream), TypedValue, DisplayMetrics, Base64, IAttributeSet.
using System;
using Android.Runtime;

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
    [Flags] public enum Base64Flags { Default = 0, NoPadding = 1, NoWrap = 2, Crlf = 4, UrlSafe = 8 }

    public partial interface IAttributeSet : IJavaObject
    {
        string GetAttributeValue(string namespaceUri, string name);
    }

    public partial class AndroidRuntimeException : Java.Lang.RuntimeException { }

    public partial class TypedValue : Java.Lang.Object
    {
        public int Data { get; set; }
        public int ResourceId { get; set; }
        public string String { get; set; }
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            _ => value,
        };
    }

    // The device's screen: 1080 x 2340 pixels at ResourceTable.Density pixels per dp.
    public partial class DisplayMetrics : Java.Lang.Object
    {
        public static DisplayMetrics Device { get; } = new DisplayMetrics { WidthPixels = 1080, HeightPixels = 2340 };
        public float Density { get => density ?? ResourceTable.Density; set => density = value; }
        float? density;
        public float ScaledDensity { get => Density; set => Density = value; }
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public void SetTo(DisplayMetrics o) { WidthPixels = o.WidthPixels; HeightPixels = o.HeightPixels; density = o.density; }
    }

    public static partial class Log
    {
        static int Write(string level, string tag, string msg) { Console.Error.WriteLine(level + "/" + tag + ": " + msg); return 0; }
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Info(string tag, string msg) => Write("I", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);
        public static int Error(string tag, string msg) => Write("E", tag, msg);
    }

    public static partial class Base64
    {
        public static byte[] Decode(string str, Base64Flags flags)
        {
            string s = str.Trim().Replace("\n", "").Replace("\r", "");
            if ((flags & Base64Flags.UrlSafe) != 0) s = s.Replace('-', '+').Replace('_', '/');
            s = s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=');
            try { return Convert.FromBase64String(s); }
            catch (FormatException) { throw new Java.Lang.IllegalArgumentException("bad base-64"); }
        }
    }
}
