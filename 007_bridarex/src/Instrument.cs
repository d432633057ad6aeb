/*
 * Holds an instrument's symbol, position, section and description, plus a group created per
 * instance whose id starts at 1.
 */
namespace bridarex
{
	public class Instrument
	{
		public string symbol;
		public sbyte position;
        public bool isIndex;
		public string section;
		public string сurrency;
		public string description;
		public group group = new group();
	}
	public class group{
		public int id = 1;
	}
}
