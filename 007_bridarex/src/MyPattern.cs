/*
 * A MainNews entry describing a pattern: instrument, timeframe, figure, trend strength and
 * direction, note and images.
 */
namespace bridarex
{
	class MyPattern:MainNews
	{
		public string first_image;
		public byte trend_strength;
		public string trend_direction;
		public string note;
		public string image_url;
		public string stringimage_url;
		public string instrument;
		public string timeframe;
		public string figure;
		public string description;
	}
}
