// Binding types of the IMA SDK that the generated interfaces of this folder name, in the binding's
// generated style. Written for this build: the generator's output for them did not come over.
using System;
using Android.Runtime;

namespace Com.Google.Ads.Interactivemedia.V3.Api {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdEvent']"
	[Register ("com/google/ads/interactivemedia/v3/api/AdEvent", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdEventInvoker")]
	public partial interface IAdEvent : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdErrorEvent.AdErrorListener']"
	[Register ("com/google/ads/interactivemedia/v3/api/AdErrorEvent$AdErrorListener", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdErrorEventAdErrorListenerInvoker")]
	public partial interface IAdErrorEventAdErrorListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdsRequest']"
	[Register ("com/google/ads/interactivemedia/v3/api/AdsRequest", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdsRequestInvoker")]
	public partial interface IAdsRequest : global::Com.Google.Ads.Interactivemedia.V3.Api.IBaseRequest, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='BaseManager']"
	[Register ("com/google/ads/interactivemedia/v3/api/BaseManager", "", "Com.Google.Ads.Interactivemedia.V3.Api.IBaseManagerInvoker")]
	public partial interface IBaseManager : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='BaseRequest']"
	[Register ("com/google/ads/interactivemedia/v3/api/BaseRequest", "", "Com.Google.Ads.Interactivemedia.V3.Api.IBaseRequestInvoker")]
	public partial interface IBaseRequest : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='BaseDisplayContainer']"
	[Register ("com/google/ads/interactivemedia/v3/api/BaseDisplayContainer", "", "Com.Google.Ads.Interactivemedia.V3.Api.IBaseDisplayContainerInvoker")]
	public partial interface IBaseDisplayContainer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='CuePoint']"
	[Register ("com/google/ads/interactivemedia/v3/api/CuePoint", "", "Com.Google.Ads.Interactivemedia.V3.Api.ICuePointInvoker")]
	public partial interface ICuePoint : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/interface[@name='AdPodInfo']"
	[Register ("com/google/ads/interactivemedia/v3/api/AdPodInfo", "", "Com.Google.Ads.Interactivemedia.V3.Api.IAdPodInfoInvoker")]
	public partial interface IAdPodInfo : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api']/class[@name='StreamRequest.StreamFormat']"
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/StreamRequest$StreamFormat", DoNotGenerateAcw=true)]
	public sealed partial class StreamRequestStreamFormat : global::Java.Lang.Enum {
		/// <summary>
		/// Wraps a Java enum value the runtime already holds: javaReference is the JNI handle, and
		/// transfer says whether this wrapper takes ownership of that reference. Because it is
		/// internal, only this assembly can build instances.
		/// </summary>
		internal StreamRequestStreamFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Google.Ads.Interactivemedia.V3.Api.Player {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/class[@name='AdMediaInfo']"
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/player/AdMediaInfo", DoNotGenerateAcw=true)]
	public partial class AdMediaInfo : global::Java.Lang.Object {
		/// <summary>
		/// (Ljava/lang/String;)V is the JNI descriptor of a Java constructor taking one String and
		/// returning nothing; the managed body only stores p0 in Url.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public AdMediaInfo (string p0) { Url = p0; }

		/// <summary>
		/// Get-only and virtual: the constructor sets the value once, and a subclass may override
		/// the getter.
		/// </summary>
		public virtual string Url {
			// Register names the Java getter getUrl; the descriptor ()Ljava/lang/String; means no
			// arguments and a String result.
			[Register ("getUrl", "()Ljava/lang/String;", "")] get;
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.ads.interactivemedia.v3.api.player']/class[@name='VideoProgressUpdate']"
	[global::Android.Runtime.Register ("com/google/ads/interactivemedia/v3/api/player/VideoProgressUpdate", DoNotGenerateAcw=true)]
	public partial class VideoProgressUpdate : global::Java.Lang.Object {
		/// <summary>
		/// (JJ)V is a constructor taking two Java longs; p0 becomes CurrentTimeMs and p1
		/// DurationMs, so new VideoProgressUpdate(1500, 30000) reports 1500 ms of 30000 ms.
		/// </summary>
		[Register (".ctor", "(JJ)V", "")]
		public VideoProgressUpdate (long p0, long p1) { CurrentTimeMs = p0; DurationMs = p1; }

		/// <summary>
		/// Set once by the constructor from p0 and never changed afterward.
		/// </summary>
		public virtual long CurrentTimeMs {
			// The descriptor ()J means no arguments and a Java long result, which matches the C#
			// long.
			[Register ("getCurrentTimeMs", "()J", "")] get;
		}

		/// <summary>
		/// Set once by the constructor from p1 and never changed afterward.
		/// </summary>
		public virtual long DurationMs {
			[Register ("getDurationMs", "()J", "")] get;
		}
	}
}
