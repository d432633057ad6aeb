namespace bridarex {
	
	
	public partial class Resource {
		
		public partial class Dimension {
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
	}
}
