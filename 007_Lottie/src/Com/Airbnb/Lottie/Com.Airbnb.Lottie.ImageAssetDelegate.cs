/*
 * Exposes a Java callback interface that takes an image asset and returns an Android Bitmap; the
 * Register strings tie it to the Java type, and the handler entry names the invoker class and
 * method that supply the native callback.
 */
namespace Com.Airbnb.Lottie {

	[global::Android.Runtime.Register ("com/airbnb/lottie/ImageAssetDelegate", "", "Com.Airbnb.Lottie.IImageAssetDelegateInvoker")]
	public interface IImageAssetDelegate : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[global::Android.Runtime.Register ("fetchBitmap", "(Lcom/airbnb/lottie/LottieImageAsset;)Landroid/graphics/Bitmap;", "GetFetchBitmap_Lcom_airbnb_lottie_LottieImageAsset_Handler:Com.Airbnb.Lottie.IImageAssetDelegateInvoker, Cyrodor.Lottie.Android")]
		global::Android.Graphics.Bitmap FetchBitmap (global::Com.Airbnb.Lottie.LottieImageAsset p0);

	}
}
