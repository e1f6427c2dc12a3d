/*
 * Wraps Java objects of the abstract BaseLayer class in a concrete managed type, so a handle from
 * Java can be used through the BaseLayer API. The static member table ties the JNI class name to
 * this type and backs both overridden properties.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Airbnb.Lottie.Model.Layer {
	[global::Android.Runtime.Register ("com/airbnb/lottie/model/layer/BaseLayer", DoNotGenerateAcw=true)]
	internal class BaseLayerInvoker : global::Com.Airbnb.Lottie.Model.Layer.BaseLayer {

		/// <summary>
		/// Created once for the type and shared by every instance.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/model/layer/BaseLayer", typeof (BaseLayerInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing JNI reference; transfer sets how ownership of that handle passes to
		/// the new wrapper.
		/// </summary>
		public BaseLayerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
