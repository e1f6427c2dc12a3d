using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api.Player {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']"
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/player/VideoStreamPlayer", "", "Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker")]
	public interface IVideoStreamPlayer : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IContentProgressProvider, global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IVolumeProvider {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='addCallback' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.VideoStreamPlayer.VideoStreamPlayerCallback']]"
		[Register ("addCallback", "(Lcom/google/ads/interactivemedia/v3/api/player/VideoStreamPlayer$VideoStreamPlayerCallback;)V", "GetAddCallback_Lcom_google_ads_interactivemedia_v3_api_player_VideoStreamPlayer_VideoStreamPlayerCallback_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void AddCallback (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerVideoStreamPlayerCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='loadUrl' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.List&lt;java.util.Map&lt;java.lang.String, java.lang.String&gt;&gt;']]"
		[Register ("loadUrl", "(Ljava/lang/String;Ljava/util/List;)V", "GetLoadUrl_Ljava_lang_String_Ljava_util_List_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void LoadUrl (string p0, global::System.Collections.Generic.IList<global::System.Collections.Generic.IDictionary<string, string>> p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='onAdBreakEnded' and count(parameter)=0]"
		[Register ("onAdBreakEnded", "()V", "GetOnAdBreakEndedHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void OnAdBreakEnded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='onAdBreakStarted' and count(parameter)=0]"
		[Register ("onAdBreakStarted", "()V", "GetOnAdBreakStartedHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void OnAdBreakStarted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='onAdPeriodEnded' and count(parameter)=0]"
		[Register ("onAdPeriodEnded", "()V", "GetOnAdPeriodEndedHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void OnAdPeriodEnded ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='onAdPeriodStarted' and count(parameter)=0]"
		[Register ("onAdPeriodStarted", "()V", "GetOnAdPeriodStartedHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void OnAdPeriodStarted ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void Pause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='removeCallback' and count(parameter)=1 and parameter[1][@type='com.google.ads.interactivemedia.v3.api.player.VideoStreamPlayer.VideoStreamPlayerCallback']]"
		[Register ("removeCallback", "(Lcom/google/ads/interactivemedia/v3/api/player/VideoStreamPlayer$VideoStreamPlayerCallback;)V", "GetRemoveCallback_Lcom_google_ads_interactivemedia_v3_api_player_VideoStreamPlayer_VideoStreamPlayerCallback_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void RemoveCallback (global::Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerVideoStreamPlayerCallback p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='resume' and count(parameter)=0]"
		[Register ("resume", "()V", "GetResumeHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void Resume ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer']/method[@name='seek' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("seek", "(J)V", "GetSeek_JHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerInvoker, Cyrodor.IMA.Android")]
		void Seek (long p0);
	}
}
