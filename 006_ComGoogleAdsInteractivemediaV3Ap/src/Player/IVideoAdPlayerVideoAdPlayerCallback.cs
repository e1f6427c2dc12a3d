using System;
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api.Player {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']"
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/player/VideoAdPlayer$VideoAdPlayerCallback", "", "Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker")]
	public interface IVideoAdPlayerVideoAdPlayerCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onAdProgress' and count(parameter)=2 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo'] and parameter[2][@type='com.google.ads.interactivemedia.v3.api.player.VideoProgressUpdate']]"
		[Register ("onAdProgress", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;Lcom/google/ads/interactivemedia/v3/api/player/VideoProgressUpdate;)V", "GetOnAdProgress_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Lcom_google_ads_interactivemedia_v3_api_player_VideoProgressUpdate_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnAdProgress (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0, global::Com.Google.Ads.Interactivemedia.V3.Api.Player.VideoProgressUpdate p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onBuffering' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
		[Register ("onBuffering", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetOnBuffering_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnBuffering (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onContentComplete' and count(parameter)=0]"
		[Register ("onContentComplete", "()V", "GetOnContentCompleteHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnContentComplete ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onEnded' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
		[Register ("onEnded", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetOnEnded_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnEnded (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onError' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
		[Register ("onError", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetOnError_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnError (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onLoaded' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
		[Register ("onLoaded", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetOnLoaded_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnLoaded (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onPause' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
		[Register ("onPause", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetOnPause_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnPause (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onPlay' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
		[Register ("onPlay", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetOnPlay_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnPlay (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onResume' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo']]"
		[Register ("onResume", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;)V", "GetOnResume_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnResume (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoAdPlayer.VideoAdPlayerCallback']/method[@name='onVolumeChanged' and count(parameter)=2 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.AdMediaInfo'] and parameter[2][@type='int']]"
		[Register ("onVolumeChanged", "(Lcom/google/ads/interactivemedia/v3/api/player/AdMediaInfo;I)V", "GetOnVolumeChanged_Lcom_google_ads_interactivemedia_v3_api_player_AdMediaInfo_IHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoAdPlayerVideoAdPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnVolumeChanged (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.AdMediaInfo p0, int p1);
	}
}
