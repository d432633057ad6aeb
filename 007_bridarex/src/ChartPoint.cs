/*
 * Pairs a symbol string with an array of float y values.
 */
namespace bridarex
{
    class ChartPoint
    {
        public float[] y;
        public string symbol;
    }
}
