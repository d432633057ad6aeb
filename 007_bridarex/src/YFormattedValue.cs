/*
 * Formats Y-axis labels with four decimals up to 9 and two above.
 */
using System;


using MikePhil.Charting.Renderer;

namespace bridarex
{
    public class YFormattedValue : Java.Lang.Object, IMyAxisValueFormatter
    {
        public string GetFormattedValue(float p0, MikePhil.Charting.Components.AxisBase p1)
        {
            string str = "{0:0.0000}";
            // For example, 1.23456 shows "1.2346" and 12.3456 shows "12.35".
            if (p0 > 9)
            {
                str = "{0:0.00}";
            }
            return string.Format(str, p0);
        }
    }

}
