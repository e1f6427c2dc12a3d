using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api.Player
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer']"
    [Register ("com/google/ads/interactivemedia/v3/api/player/VideoAdPlayer", "", "Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerInvoker")]
    public interface IVideoAdPlayer : global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IAdProgressProvider, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable, global::System.IDisposable, global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IVolumeProvider {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer']/method[@name='addCallback' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.VideoAdPlayer.VideoAdPlayerCallback']]"
        [Register ("addCallback", "(Lcom/google/ads/interactivemedia/v3/api/player/VideoAdPlayer$VideoAdPlayerCallback;)V", "GetAddCallback_Lcom_google_ads_interactivemedia_v3_api_player_VideoAdPlayer_VideoAdPlayerCallback_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerInvoker, Cyrodor.IMA.Android")]
        void AddCallback (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallback p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer']/method[@name='loadAd' and count(parameter)=2 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo'] and parameter[2][@type='com.google.ads.interactivemedia.v3.api.AdPodInfo']]"
        [Register ("loadAd", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;Lcom/google/ads/interactivemedia/v3/api/AdPodInfo;)V", "GetLoadAd_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Lcom_google_ads_interactivemedia_v3_api_AdPodInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerInvoker, Cyrodor.IMA.Android")]
        void LoadAd (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0, global::Com.Google.Ads.Interactivemedia.V3.Api.IAdPodInfo p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer']/method[@name='pauseAd' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
        [Register ("pauseAd", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetPauseAd_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerInvoker, Cyrodor.IMA.Android")]
        void PauseAd (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer']/method[@name='playAd' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
        [Register ("playAd", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetPlayAd_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerInvoker, Cyrodor.IMA.Android")]
        void PlayAd (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer']/method[@name='release' and count(parameter)=0]"
        [Register ("release", "()V", "GetReleaseHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerInvoker, Cyrodor.IMA.Android")]
        void Release ();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer']/method[@name='removeCallback' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.VideoAdPlayer.VideoAdPlayerCallback']]"
        [Register ("removeCallback", "(Lcom/google/ads/interactivemedia/v3/api/player/VideoAdPlayer$VideoAdPlayerCallback;)V", "GetRemoveCallback_Lcom_google_ads_interactivemedia_v3_api_player_VideoAdPlayer_VideoAdPlayerCallback_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerInvoker, Cyrodor.IMA.Android")]
        void RemoveCallback (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallback p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer']/method[@name='stopAd' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
        [Register ("stopAd", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetStopAd_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerInvoker, Cyrodor.IMA.Android")]
        void StopAd (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

    }
}
