/*
 * Small data shapes for pattern filters: instrument, timeframe and figure entries share an id and
 * index through BasePattern, figures carry per-language titles, and the filter and Selector
 * classes hold named lists of chosen values.
 */
namespace bridarex
{
	class PatternInstrument:BasePattern{
		public string title;
	}
	class PatternTimeFrame:BasePattern{
	}
	class PatternFigures:BasePattern{
		public Commontitle[] common_title;
	}
	 class Commontitle{
		public string id_lang;
		public string name;
	}
	public class FilterAnalitika{
		public string[] avtors;
		public string name = "";
		public string[] tags;
		public string[] types;
	}
	public class FilterCalendar{
		public string[] countryes;
		public string name = "";
		public string[] imps;
	}
	/// <summary>
	/// Abstract, so only its three subclasses are created.
	/// </summary>
	abstract class BasePattern
    {
		public string id;
		public string index;
	}

	public class Selector
	{
		public string[] trend_strength;
		public string[] trend_direction;
		public string[] timeframe;
		public string[] figure;
		public string[] instrument;
		public string name = "";
	}
}
