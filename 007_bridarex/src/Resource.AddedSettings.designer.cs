// Stands in for the generated constants of resources used by the settings, open-account and filter-page classes written to fill the first commit's gaps.
#pragma warning disable 1591

namespace bridarex {
	public partial class Resource {
		public partial class Array {
			public const int start_page_items = 2130935808;
		}
		public partial class Id {
			public const int open_account = 2131460096;
			public const int settings_theme = 2131460097;
			public const int settings_language = 2131460098;
			public const int settings_short_view = 2131460099;
			public const int settings_start_page = 2131460100;
			public const int settings_version = 2131460101;
			public const int account_login = 2131460102;
			public const int account_password = 2131460103;
			public const int account_server = 2131460104;
			public const int account_link = 2131460105;
		}
	}
}
