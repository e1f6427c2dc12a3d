// Binding classes of the Lottie library that the generated code of this folder names, in the
// binding's generated style. Written for this build: the generator's output for them did not come over.
using System;
using Android.Runtime;

namespace Com.Airbnb.Lottie {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieComposition']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/LottieComposition", DoNotGenerateAcw=true)]
	public partial class LottieComposition : global::Java.Lang.Object {
		protected LottieComposition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='LottieImageAsset']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/LottieImageAsset", DoNotGenerateAcw=true)]
	public partial class LottieImageAsset : global::Java.Lang.Object {
		protected LottieImageAsset (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Com.Airbnb.Lottie.Model.Layer {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.airbnb.lottie.model.layer']/class[@name='BaseLayer']"
	[global::Android.Runtime.Register ("com/airbnb/lottie/model/layer/BaseLayer", DoNotGenerateAcw=true)]
	public abstract partial class BaseLayer : global::Java.Lang.Object {
		protected BaseLayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
