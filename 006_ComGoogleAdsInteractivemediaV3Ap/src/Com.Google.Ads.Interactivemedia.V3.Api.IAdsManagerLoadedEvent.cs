/*
 * Maps a Java AdsManagerLoadedEvent to a C# interface with three nullable read-only properties.
 * Each getter is tied to a Java getter and to a handler on IAdsManagerLoadedEventInvoker, and this
 * event is the argument that OnAdsManagerLoaded receives.
 */
namespace Com.Google.Ads.Interactivemedia.V3.Api {
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/AdsManagerLoadedEvent", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerLoadedEventInvoker")]
	public partial interface IAdsManagerLoadedEvent : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {


		/// <summary>
		/// Declared nullable, so callers have to handle null before they call any IAdsManager
		/// member.
		/// </summary>
		global::Com.Google.Ads.Interactivemedia.V3.Api.IAdsManager? AdsManager {
			[global::Android.Runtime.Register ("getAdsManager", "()Lcom/google/ads/interactivemedia/v3/api/AdsManager;", "GetGetAdsManagerHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerLoadedEventInvoker, Cyrodor.IMA.Android")] get;
		}

		/// <summary>
		/// Also nullable, with the same null check needed as for AdsManager.
		/// </summary>
		global::Com.Google.Ads.Interactivemedia.V3.Api.IStreamManager? StreamManager {
			[global::Android.Runtime.Register ("getStreamManager", "()Lcom/google/ads/interactivemedia/v3/api/StreamManager;", "GetGetStreamManagerHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerLoadedEventInvoker, Cyrodor.IMA.Android")] get;
		}

		/// <summary>
		/// Typed as Java.Lang.Object because the Java signature returns java/lang/Object, so
		/// callers have to convert it to a more specific type themselves.
		/// </summary>
		global::Java.Lang.Object? UserRequestContext {
			[global::Android.Runtime.Register ("getUserRequestContext", "()Ljava/lang/Object;", "GetGetUserRequestContextHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdsManagerLoadedEventInvoker, Cyrodor.IMA.Android")] get;
		}
	}
}
