#pragma warning disable 1591

namespace bridarex {
	
	
	public partial class Resource {
		
		public partial class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
		}
		
		public class Font {
			
			// aapt resource value: 0x7f090000
			public const int manrope = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int manrope_bold = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int manrope_light = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int manrope_medium = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int manrope_regular = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int manrope_semibold = 2131296261;
			public const int goblenfont_kovsh = 2131296262;
			public const int gothampro_medium = 2131296263;
			
			static Font() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Font() {
			}
		}
	}
}
#pragma warning restore 1591
