#pragma warning disable 1591

namespace Wellelor.Android {
	
	
	/// <summary>
	///  Fake R class
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		
		public partial class Styleable {
			
			private Styleable() {
			}
		}
		
		public partial class Xml {
			
			// aapt resource value: 0x7f140000
			public const int allowed_media_browser_callers = 2132017152;
			
			// aapt resource value: 0x7f140001
			public const int appcenter_backup_rule = 2132017153;
			
			// aapt resource value: 0x7f140002
			public const int appwidget_info = 2132017154;
			
			// aapt resource value: 0x7f140003
			public const int automotive_app_desc = 2132017155;
			
			// aapt resource value: 0x7f140004
			public const int business_appwidget_info = 2132017156;
			
			// aapt resource value: 0x7f140005
			public const int com_android_billingclient_phenotype = 2132017157;
			
			// aapt resource value: 0x7f140006
			public const int image_share_filepaths = 2132017158;
			
			// aapt resource value: 0x7f140007
			public const int xamarin_essentials_fileprovider_file_paths = 2132017159;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	}
}
#pragma warning restore 1591
