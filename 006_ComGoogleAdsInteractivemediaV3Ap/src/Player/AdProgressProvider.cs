/*
 * Exposes one read-only progress value, a VideoProgressUpdate read from the Java getAdProgress
 * method. IVideoAdPlayer and IStreamManager in this document both inherit this interface, so their
 * implementations must supply it as well.
 */
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api.Player
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='AdProgressProvider']"
    [Register ("com/google/ads/interactivemedia/v3/api/player/AdProgressProvider", "", "Com.Google.Ads.Interactivemedia.V3.Api.Player.IAdProgressProviderInvoker")]
    public interface IAdProgressProvider : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {

        global::Com.Google.Ads.Interactivemedia.V3.Api.Player.VideoProgressUpdate AdProgress {
            // No setter is registered, so an implementer only returns the current value.
            [Register ("getAdProgress", "()Lcom/google/ads/interactivemedia/v3/api/player/VideoProgressUpdate;", "GetGetAdProgressHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IAdProgressProviderInvoker, Cyrodor.IMA.Android")]
            get;
        }

    }
}
