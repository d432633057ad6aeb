/*
 * Record for one instrument's quote, with change figures, buy and sell strings, and alarm and
 * history flags.
 */
namespace bridarex
{
	public class HistoryKotirovka
	{
		public string value;
		public float current_value;
		public string symbol;
		public bool isIndex;
		public float change24h;
		public float change;
		public float curse;
		public string buy = "";
		public string sell = "";
		/// <summary>
		/// Starts at -1, as does currentsellbuy below.
		/// </summary>
		public sbyte status = -1;
		public float currentsellbuy = -1;
		public int buy_value = 50;
		public string result = "";
		public string currency = "";
        public minmax minmax;

		public bool isalarm;
		public bool ishistory;

		public string description = "";
	}
}
