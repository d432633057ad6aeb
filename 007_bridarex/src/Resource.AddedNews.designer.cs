// Stands in for the generated constants of resources used by the news classes written to fill the first commit's gaps.
#pragma warning disable 1591

namespace bridarex {
	public partial class Resource {
		public partial class Id {
			public const int subscribe_list = 2131431424;
			public const int webview = 2131431425;
			public const int youtube_player_view = 2131431426;
		}
	}
}
