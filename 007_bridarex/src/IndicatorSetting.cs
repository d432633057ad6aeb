/*
 * Settings for one indicator, defaulting to a blue line of width one and period fourteen.
 */
namespace bridarex
{
    public class IndicatorSetting
    {
        public string name;
        public int colorLine = Android.Graphics.Color.Blue;
        public int widthLine = 1;
        public int period = 14;
    }
}
