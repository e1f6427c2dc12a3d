/*
 * Binds a Java listener interface whose one method receives a LottieComposition and returns void,
 * as its JNI signature shows; the Register strings link it to the Java type and an invoker class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie {

	[Register ("com/airbnb/lottie/LottieOnCompositionLoadedListener", "", "Com.Airbnb.Lottie.ILottieOnCompositionLoadedListenerInvoker")]
	public interface ILottieOnCompositionLoadedListener : IJavaObject, IDisposable, IJavaPeerable {

		[Register ("onCompositionLoaded", "(Lcom/airbnb/lottie/LottieComposition;)V", "GetOnCompositionLoaded_Lcom_airbnb_lottie_LottieComposition_Handler:Com.Airbnb.Lottie.ILottieOnCompositionLoadedListenerInvoker, Cyrodor.Lottie.Android")]
		void OnCompositionLoaded (LottieComposition p0);
	}
}
