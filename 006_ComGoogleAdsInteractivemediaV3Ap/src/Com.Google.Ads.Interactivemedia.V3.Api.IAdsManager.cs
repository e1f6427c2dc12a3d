namespace Com.Google.Ads.Interactivemedia.V3.Api {
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/AdsManager", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerInvoker")]
	public partial interface IAdsManager : global::Com.Google.Ads.Interactivemedia.V3.Api.IBaseManager, global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IAdProgressProvider, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {


		/// <summary>
		/// The JNI signature returns a raw java.util.List, so the element type is not checked
		/// across the bridge. Each entry is a boxed Java.Lang.Float that may be null and must be
		/// unboxed, for example with FloatValue().
		/// </summary>
		global::System.Collections.Generic.IList<global::Java.Lang.Float?>? AdCuePoints {
			// The connector after the colon names the invoker type and the assembly, here
			// Cyrodor.IMA.Android. Renaming either stops the runtime from finding this getter's
			// handler.
			[global::Android.Runtime.Register ("getAdCuePoints", "()Ljava/util/List;", "GetGetAdCuePointsHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerInvoker, Cyrodor.IMA.Android")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsManager']/method[@name='clicked' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clicked", "()V", "GetClickedHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerInvoker, Cyrodor.IMA.Android")]
		void Clicked ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsManager']/method[@name='discardAdBreak' and count(parameter)=0]"
		[global::Android.Runtime.Register ("discardAdBreak", "()V", "GetDiscardAdBreakHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerInvoker, Cyrodor.IMA.Android")]
		void DiscardAdBreak ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsManager']/method[@name='pause' and count(parameter)=0]"
		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerInvoker, Cyrodor.IMA.Android")]
		void Pause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsManager']/method[@name='requestNextAdBreak' and count(parameter)=0]"
		[global::Android.Runtime.Register ("requestNextAdBreak", "()V", "GetRequestNextAdBreakHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerInvoker, Cyrodor.IMA.Android")]
		void RequestNextAdBreak ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsManager']/method[@name='resume' and count(parameter)=0]"
		[global::Android.Runtime.Register ("resume", "()V", "GetResumeHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerInvoker, Cyrodor.IMA.Android")]
		void Resume ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsManager']/method[@name='skip' and count(parameter)=0]"
		[global::Android.Runtime.Register ("skip", "()V", "GetSkipHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerInvoker, Cyrodor.IMA.Android")]
		void Skip ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsManager']/method[@name='start' and count(parameter)=0]"
		[global::Android.Runtime.Register ("start", "()V", "GetStartHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerInvoker, Cyrodor.IMA.Android")]
		void Start ();
	}
}
