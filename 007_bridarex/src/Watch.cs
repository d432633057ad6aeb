/*
 * Holds one clock: name, flag, GMT and offset, opening and closing times, plus hour and minute
 * centres and radii for drawing.
 */
using Android.Graphics;
namespace bridarex
{
	class Watch
	{
		public string name;
		public int flag;
		public int gmt;
		public int offset;
		public int startHour;
		public int endHour;
		public int endMinut;
		public int startMinut;
		public float center_x_h;
		public float center_y_h;
		public float radius;
		public float center_x_m;
		public float center_y_m;
		public float radius_m;
		public bool ismeasered;
		public int birga_open_hour;

		/// <summary>
		/// Sets only identity and time fields, taking minute before hour; geometry stays zero and
		/// ismeasered false.
		/// </summary>
		public Watch(int _gmt,int _offset,string _name,int _startMinut,int _startHour,int _endMinut,int _endHour,int flag)
		{
			gmt = _gmt;
			offset = _offset;
			name = _name;
			this.flag = flag;
			startMinut = _startMinut;
			startHour = _startHour;
			endMinut = _endMinut;
			endHour = _endHour;
		}

	}
}
