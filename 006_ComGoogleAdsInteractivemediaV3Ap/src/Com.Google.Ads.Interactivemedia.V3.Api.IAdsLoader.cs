namespace Com.Google.Ads.Interactivemedia.V3.Api {
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/AdsLoader", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker")]
	public partial interface IAdsLoader : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {


		/// <summary>
		/// Settings may return null, as its nullable type shows. The listener and request methods
		/// of this interface pass their arguments to Java as peers, so a managed listener must
		/// derive from Java.Lang.Object to have a Java counterpart. RequestStream's Java string
		/// result is marshalled to a .NET string.
		/// </summary>
		global::Com.Google.Ads.Interactivemedia.V3.Api.IImaSdkSettings? Settings {
			// The three Register arguments are the Java method name, its JNI signature and the
			// connector. "()Lcom/google/ads/interactivemedia/v3/api/ImaSdkSettings;" means no
			// parameters and an ImaSdkSettings return. The handler named before the colon is
			// looked up on IAdsLoaderInvoker in Cyrodor.IMA.Android, so renaming that assembly or
			// invoker breaks dispatch.
			[global::Android.Runtime.Register ("getSettings", "()Lcom/google/ads/interactivemedia/v3/api/ImaSdkSettings;", "GetGetSettingsHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker, Cyrodor.IMA.Android")] get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsLoader']/method[@name='addAdErrorListener' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.AdErrorEvent.AdErrorListener']]"
		[global::Android.Runtime.Register ("addAdErrorListener", "(Lcom/google/ads/interactivemedia/v3/api/AdErrorEvent$AdErrorListener;)V", "GetAddAdErrorListener_Lcom_google_ads_interactivemedia_v3_api_AdErrorEvent_AdErrorListener_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker, Cyrodor.IMA.Android")]
		void AddAdErrorListener (global::Com.Google.Ads.Interactivemedia.V3.Api.IAdErrorEventAdErrorListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsLoader']/method[@name='addAdsLoadedListener' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.AdsLoader.AdsLoadedListener']]"
		[global::Android.Runtime.Register ("addAdsLoadedListener", "(Lcom/google/ads/interactivemedia/v3/api/AdsLoader$AdsLoadedListener;)V", "GetAddAdsLoadedListener_Lcom_google_ads_interactivemedia_v3_api_AdsLoader_AdsLoadedListener_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker, Cyrodor.IMA.Android")]
		void AddAdsLoadedListener (global::Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderAdsLoadedListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsLoader']/method[@name='contentComplete' and count(parameter)=0]"
		[global::Android.Runtime.Register ("contentComplete", "()V", "GetContentCompleteHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker, Cyrodor.IMA.Android")]
		void ContentComplete ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsLoader']/method[@name='release' and count(parameter)=0]"
		[global::Android.Runtime.Register ("release", "()V", "GetReleaseHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker, Cyrodor.IMA.Android")]
		void Release ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsLoader']/method[@name='removeAdErrorListener' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.AdErrorEvent.AdErrorListener']]"
		[global::Android.Runtime.Register ("removeAdErrorListener", "(Lcom/google/ads/interactivemedia/v3/api/AdErrorEvent$AdErrorListener;)V", "GetRemoveAdErrorListener_Lcom_google_ads_interactivemedia_v3_api_AdErrorEvent_AdErrorListener_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker, Cyrodor.IMA.Android")]
		void RemoveAdErrorListener (global::Com.Google.Ads.Interactivemedia.V3.Api.IAdErrorEventAdErrorListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsLoader']/method[@name='removeAdsLoadedListener' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.AdsLoader.AdsLoadedListener']]"
		[global::Android.Runtime.Register ("removeAdsLoadedListener", "(Lcom/google/ads/interactivemedia/v3/api/AdsLoader$AdsLoadedListener;)V", "GetRemoveAdsLoadedListener_Lcom_google_ads_interactivemedia_v3_api_AdsLoader_AdsLoadedListener_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker, Cyrodor.IMA.Android")]
		void RemoveAdsLoadedListener (global::Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderAdsLoadedListener p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsLoader']/method[@name='requestAds' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.AdsRequest']]"
		[global::Android.Runtime.Register ("requestAds", "(Lcom/google/ads/interactivemedia/v3/api/AdsRequest;)V", "GetRequestAds_Lcom_google_ads_interactivemedia_v3_api_AdsRequest_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker, Cyrodor.IMA.Android")]
		void RequestAds (global::Com.Google.Ads.Interactivemedia.V3.Api.IAdsRequest p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsLoader']/method[@name='requestStream' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.StreamRequest']]"
		[global::Android.Runtime.Register ("requestStream", "(Lcom/google/ads/interactivemedia/v3/api/StreamRequest;)Ljava/lang/String;", "GetRequestStream_Lcom_google_ads_interactivemedia_v3_api_StreamRequest_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderInvoker, Cyrodor.IMA.Android")]
		string RequestStream (global::Com.Google.Ads.Interactivemedia.V3.Api.IStreamRequest p0);
	}
}
