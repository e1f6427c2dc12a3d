/*
 * Declares the C# form of the Java AdsLoader.AdsLoadedListener callback interface. Its one method
 * receives an AdsManagerLoadedEvent, and IAdsLoaderAdsLoadedListenerInvoker is registered to wrap
 * Java objects that implement it.
 */
using System;
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsLoader.AdsLoadedListener']"
	[Register ("com/google/ads/interactivemedia/v3/api/AdsLoader$AdsLoadedListener", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderAdsLoadedListenerInvoker")]
	public partial interface IAdsLoaderAdsLoadedListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Java calls onAdsManagerLoaded with one AdsManagerLoadedEvent and expects a void return,
		/// as the signature shows. The connector points to the handler in Cyrodor.IMA.Android that
		/// routes the call to OnAdsManagerLoaded.
		/// </summary>
		[Register ("onAdsManagerLoaded", "(Lcom/google/ads/interactivemedia/v3/api/AdsManagerLoadedEvent;)V", "GetOnAdsManagerLoaded_Lcom_google_ads_interactivemedia_v3_api_AdsManagerLoadedEvent_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsLoaderAdsLoadedListenerInvoker, Cyrodor.IMA.Android")]
		void OnAdsManagerLoaded (global::Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerLoadedEvent p0);
		
	}
		
}
