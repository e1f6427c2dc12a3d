/*
 * Binds a Java listener interface whose single method receives one object and returns nothing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie {

	[Register ("com/airbnb/lottie/LottieListener", "", "Com.Airbnb.Lottie.ILottieListenerInvoker")]
	[JavaTypeParameters (new string [] {"T"})]
	public interface ILottieListener : IJavaObject, IDisposable, IJavaPeerable {

		[Register ("onResult", "(Ljava/lang/Object;)V", "GetOnResult_Ljava_lang_Object_Handler:Com.Airbnb.Lottie.ILottieListenerInvoker, Cyrodor.Lottie.Android")]
		void OnResult (Java.Lang.Object p0);
	}
}
