/*
 * Exposes six read-only values of a Java AdProgressInfo object as C# properties. The Register
 * attribute on each getter binds it to a Java getter and to a handler on IAdProgressInfoInvoker.
 */
namespace Com.Google.Ads.Interactivemedia.V3.Api {
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/AdProgressInfo", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdProgressInfoInvoker")]
	public partial interface IAdProgressInfo : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {


		double AdBreakDuration {
			// ()D is a Java method with no arguments that returns a double, which matches the C#
			// double type.
			[global::Android.Runtime.Register ("getAdBreakDuration", "()D", "GetGetAdBreakDurationHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdProgressInfoInvoker, Cyrodor.IMA.Android")] get;
		}
		double AdPeriodDuration {
			[global::Android.Runtime.Register ("getAdPeriodDuration", "()D", "GetGetAdPeriodDurationHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdProgressInfoInvoker, Cyrodor.IMA.Android")] get;
		}
		int AdPosition {
			[global::Android.Runtime.Register ("getAdPosition", "()I", "GetGetAdPositionHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdProgressInfoInvoker, Cyrodor.IMA.Android")] get;
		}
		double CurrentTime {
			// Same ()D shape, so the value arrives as a plain double with no object wrapper.
			[global::Android.Runtime.Register ("getCurrentTime", "()D", "GetGetCurrentTimeHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdProgressInfoInvoker, Cyrodor.IMA.Android")] get;
		}
		double Duration {
			[global::Android.Runtime.Register ("getDuration", "()D", "GetGetDurationHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdProgressInfoInvoker, Cyrodor.IMA.Android")] get;
		}
		int TotalAds {
			[global::Android.Runtime.Register ("getTotalAds", "()I", "GetGetTotalAdsHandler:Com.Google.Ads.Interactivemedia.V3.Api.IAdProgressInfoInvoker, Cyrodor.IMA.Android")] get;
		}
	}
}
