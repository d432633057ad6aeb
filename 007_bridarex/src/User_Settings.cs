/*
 * Stores user preferences; a new instance defaults to language "en", font scale 1, the default
 * theme style and three short-view flags off.
 */
namespace bridarex
{
	internal class User_Settings
	{
		public bool short_view_list_overlay;
		public int start_page;
		public bool[] short_view_list = new bool[3];
		public int tema = Resource.Style.UserThemeDefault;
		public bool avttheme;
		public string language = "en";
		public bool avtoutc = true;
		public float scale_font = 1;
		public int User_uts;
		public string user_id;
		public bool fastTrading;
		public int isTerminalfastTradingPlatform = -1;
	}
}
