/*
 * Binds a Java interface that exposes one read-only integer volume to .NET; IVideoStreamPlayer
 * extends it, so every stream player must supply this value.
 */
using System;
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api.Player {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/interface[@name='VolumeProvider']"
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/player/VolumeProvider", "", "Com.Google.Ads.Interactivemedia.V3.Api.Player.IVolumeProviderInvoker")]
	public interface IVolumeProvider : global::Android.Runtime.IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable {

		// Java: public abstract int getVolume()
		int Volume {
			// Maps the getter to Java getVolume with signature ()I, so it returns a Java int and
			// Java calls reach .NET through the named invoker handler.
			[Register ("getVolume", "()I", "GetGetVolumeHandler:Com.Google.Ads.Interactivemedia.V3.Api.Player.IVolumeProviderInvoker, Cyrodor.IMA.Android")]
			get;
		}

	}
}
