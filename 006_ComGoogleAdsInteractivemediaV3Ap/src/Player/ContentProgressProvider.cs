/*
 * Mirrors the ad progress interface for content playback: one read-only property returns a
 * VideoProgressUpdate from Java getContentProgress. It has its own invoker type, so a Java object
 * typed as this interface is wrapped separately.
 */
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api.Player
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='ContentProgressProvider']"
    [Register ("com/google/ads/interactivemedia/v3/api/player/ContentProgressProvider", "", "Com.Google.Ads.Interactivemedia.V3.Api.Player.IContentProgressProviderInvoker")]
    public interface IContentProgressProvider : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {

        global::Com.Google.Ads.Interactivemedia.V3.Api.Player.VideoProgressUpdate ContentProgress {
            // The return signature names the Java class by its full slash path, matching the
            // VideoProgressUpdate binding in the Player namespace.
            [Register ("getContentProgress", "()Lcom/google/ads/interactivemedia/v3/api/player/VideoProgressUpdate;", "GetGetContentProgressHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IContentProgressProviderInvoker, Cyrodor.IMA.Android")]
            get;
        }

    }
}
