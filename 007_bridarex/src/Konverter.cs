/*
 * Holds a description, symbol and flag image id for one converter entry.
 */
namespace bridarex
{
	class Konverter
	{
		public string desc { get; set; }
		public string symbol { get; set; }

		public int id_flag { get; set; }
	}
}
