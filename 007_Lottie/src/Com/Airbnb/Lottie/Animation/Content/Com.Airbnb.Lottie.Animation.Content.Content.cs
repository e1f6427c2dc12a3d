/*
 * Binds a Java content interface to C#, so a Java object of that type can be used through
 * IContent; each Register attribute gives the Java name and JNI signature that member maps to.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Airbnb.Lottie.Animation.Content {

	[Register ("com/airbnb/lottie/animation/content/Content", "", "Com.Airbnb.Lottie.Animation.Content.IContentInvoker")]
	public interface IContent : IJavaObject, IDisposable, IJavaPeerable {

		string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Com.Airbnb.Lottie.Animation.Content.IContentInvoker, Cyrodor.Lottie.Android")]
			get;
		}

		/// <summary>
		/// Per the signature, both arguments cross as Java List objects and nothing is returned.
		/// </summary>
		[Register ("setContents", "(Ljava/util/List;Ljava/util/List;)V", "GetSetContents_Ljava_util_List_Ljava_util_List_Handler:Com.Airbnb.Lottie.Animation.Content.IContentInvoker, Cyrodor.Lottie.Android")]
		void SetContents (global::System.Collections.Generic.IList<global::Com.Airbnb.Lottie.Animation.Content.IContent> p0, global::System.Collections.Generic.IList<global::Com.Airbnb.Lottie.Animation.Content.IContent> p1);
	}
}
