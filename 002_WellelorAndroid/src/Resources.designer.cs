#pragma warning disable 1591

namespace Wellelor.Android {
	
	
	public partial class Resource {
		public partial class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			private Drawable() {
			}
		}
	}
}
