/*
 * Quote data for one symbol: ask, bid, last, changes, opening rate, goal levels, position and
 * min/max, with small classes for position and opening rate.
 */
namespace bridarex
{
	public class Kotirovka
	{
		public string symbol = "";
        
        public float ask;
		public float bid;
		public float change24h;
		public float change;
		public float last;
        public rate_open rate_open;
		public string currency = "";
		public string description = "";
		/// <summary>
		/// Goal levels use decimal while prices use float.
		/// </summary>
		public decimal goallow;
		public decimal goalhight;
		public int goalsell;
		public int goalbuy;
		public bool isIndex;
        public Position position;
		public minmax minmax;

    }
    public class Position
    {
        public float sell { get; set; }
        public float buy { get; set; }
    }
	public class rate_open
	{
		public float open { get; set; }
	}
}
