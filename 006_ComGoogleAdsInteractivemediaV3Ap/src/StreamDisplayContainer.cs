/*
 * Extends the base display container interface with one read-write property that attaches or reads
 * back the stream player. Both accessors cross JNI through the invoker type named on the
 * interface.
 */
using System;
using Android.Runtime;
using Com.Google.Ads.Interactivemedia.V3.Api.Player;

namespace Com.Google.Ads.Interactivemedia.V3.Api
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='StreamDisplayContainer']"
    [Register ("com/google/ads/interactivemedia/v3/api/StreamDisplayContainer", "", "Com.Google.Ads.Interactivemedia.V3.Api.IStreamDisplayContainerInvoker")]
    public interface IStreamDisplayContainer : global::Com.Google.Ads.Interactivemedia.V3.Api.IBaseDisplayContainer, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable {

        global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayer VideoStreamPlayer {
            [Register ("getVideoStreamPlayer", "()Lcom/google/ads/interactivemedia/v3/api/player/VideoStreamPlayer;", "GetGetVideoStreamPlayerHandler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamDisplayContainerInvoker, Cyrodor.IMA.Android")]
            get;
            // The setter takes the player by its Java interface type VideoStreamPlayer, so the
            // value must be an IVideoStreamPlayer. The handler suffix spells out that Java type
            // with underscores.
            [Register ("setVideoStreamPlayer", "(Lcom/google/ads/interactivemedia/v3/api/player/VideoStreamPlayer;)V", "GetSetVideoStreamPlayer_Lcom_google_ads_interactivemedia_v3_api_player_VideoStreamPlayer_Handler:Com.Google.Ads.Interactivemedia.V3.Api.IStreamDisplayContainerInvoker, Cyrodor.IMA.Android")]
            set;
        }

    }
}
