// The app's own data classes and enums that the first commit uses but does not declare.
namespace bridarex
{
    /// <summary>The quote-info reply shown on the chart screens (get-quotes-info, first item).</summary>
    public partial class ChartInfo
    {
        public float bid;
        public float change24h;
        public float change24h_percent;
        public rate_open rate_open;
        public rate_change rate_7d;
        public rate_change rate_30d;
        public minmax minmax;
        public minmax minmax_52w;
    }
    /// <summary>The change of a quote over a period, as a price difference and in percent.</summary>
    public partial class rate_change
    {
        public float change;
        public float change_percent;
    }
    public partial class minmax
    {
        public float min;
        public float max;
    }

    /// <summary>
    /// The settings of one indicator on the chart screen. Saved as JSON under "indicators" + pair,
    /// so the field names are the stored names. New indicators are shown until a setting hides them.
    /// </summary>
    public partial class IndicatorInfo
    {
        public string id_indocator;
        public string type;
        public int color_line, color_long, color_short;
        public int period_line, period_long, period_short;
        public int width_line, width_long, width_short;
        public bool visible_line = true, visible_long = true, visible_short = true;
    }

    /// <summary>The price an indicator is computed from.</summary>
    public enum DataTypeIndicator { Close, Open, High, Low }

    /// <summary>
    /// Subscription categories and the pickers inside them. Passed between screens as the value's
    /// index in declaration order (Enum.GetValues), so the values must stay implicit.
    /// </summary>
    public enum FilterSub { analitika, pattern, calendar, signal, uslovie, strana, vagnost, figura, instrument, timeframe, trend, sila, avtor, analiz, teg }
}

namespace bridarex.Activities
{
    /// <summary>One button of the chart screen's period, drawing-tool and indicator pickers.</summary>
    public partial class ItemControl
    {
        public string id;
        public string text;
        public int img;
    }
}

namespace bridarex.Zenvodex
{
    /// <summary>
    /// An item of the top and fresh feeds. body and video arrive as any JSON shape (a photo item's
    /// body is an array), and author is an object or false.
    /// </summary>
    partial class TopNews : MainNews
    {
        public string type_name;
        public string description;
        public string first_image;
        public string content_type;
        public object author;
        public new object body;
        public object video;
        public TypeofNews item_type;
    }
    partial class HumorNews : MainNews
    {
        public string image;
        public string small;
        public string description;
    }
    /// <summary>An analytics article of the Russian economy feed (a push opens it with the analytics pages).</summary>
    partial class EconomyRussia : Analitika
    {
    }
    partial class VideoNews : MainNews
    {
        public string first_image;
        public string description;
    }
    /// <summary>One page of the video feed and the token of the next page.</summary>
    partial class pocketVideoNews
    {
        public VideoNews[] news;
        public string next;
    }
}
