/*
 * Holds one signal record: pair and its description, price with sl and tp levels, command id,
 * period, comment and timestamp.
 */
namespace bridarex
{
	class Signal
	{
		public int timestamp;
		public string date = "";
		public string pair;
		public string pair_description;
		public double price;
		public double sl;
		public double tp;
		public int cmd_id;
		public string period;
		public string comment;



	}
}
