#pragma warning disable 1591

namespace bridarex {
	
	
	/// <summary>
	///  Resource
	/// </summary>
	public partial class Resource {
		public class Xml {
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Xml() {
			}
			
			// aapt resource value: 0x7f120000
			public const int net_security = 2132148224;
		}
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
	}
}
#pragma warning restore 1591
