/*
 * Declares the C# form of the Java AdEvent.AdEventListener interface, which has one callback that
 * takes an ad event. The Register attribute links it to the Java type, where $ marks the nested
 * interface, and names IAdEventAdEventListenerInvoker as the type that wraps Java implementations.
 */
using System;
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdEvent.AdEventListener']"
	[Register ("com/google/ads/interactivemedia/v3/api/AdEvent$AdEventListener", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdEventAdEventListenerInvoker")]
	public partial interface IAdEventAdEventListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// (Lcom/google/ads/interactivemedia/v3/api/AdEvent;)V means one AdEvent argument and a
		/// void return. The handler named before the colon must exist on the invoker, or Java calls
		/// never reach OnAdEvent.
		/// </summary>
		[Register ("onAdEvent", "(Lcom/google/ads/interactivemedia/v3/api/AdEvent;)V", "GetOnAdEvent_Lcom_google_ads_interactivemedia_v3_api_AdEvent_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IAdEventAdEventListenerInvoker, Cyrodor.IMA.Android")]
		void OnAdEvent (global::Com.Google.Ads.Interactivemedia.V3.Api.IAdEvent p0);
		
	}
		
}
