using System;
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api.Player {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer.VideoStreamPlayerCallback']"
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/player/VideoStreamPlayer$VideoStreamPlayerCallback", "", "Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerVideoStreamPlayerCallbackInvoker")]
	public interface IVideoStreamPlayerVideoStreamPlayerCallback : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer.VideoStreamPlayerCallback']/method[@name='onContentComplete' and count(parameter)=0]"
		[Register ("onContentComplete", "()V", "GetOnContentCompleteHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerVideoStreamPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnContentComplete ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer.VideoStreamPlayerCallback']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerVideoStreamPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnPause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer.VideoStreamPlayerCallback']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerVideoStreamPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnResume ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer.VideoStreamPlayerCallback']/method[@name='onUserTextReceived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onUserTextReceived", "(Ljava/lang/String;)V", "GetOnUserTextReceived_Ljava_lang_String_Handler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerVideoStreamPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnUserTextReceived (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VideoStreamPlayer.VideoStreamPlayerCallback']/method[@name='onVolumeChanged' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("onVolumeChanged", "(I)V", "GetOnVolumeChanged_IHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVideoStreamPlayerVideoStreamPlayerCallbackInvoker, Cyrodor.IMA.Android")]
		void OnVolumeChanged (int p0);
	}
}
