/*
 * Wraps a Java enum as a managed Java.Lang.Enum subclass, so C# code can read its three constants,
 * look one up by name, list them all and call its rendering-decision method. Every member reaches
 * Java through the shared static _members table, which is bound to the Java class by its JNI name.
 * Constant getters and static calls get back local references, which GetObject or GetArray take
 * over and wrap. The instance method passes its three arguments in a stack-allocated array.
 */
using System;

using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Interop;


namespace Com.Airbnb.Lottie {
	[global::Android.Runtime.Register ("com/airbnb/lottie/RenderMode", DoNotGenerateAcw=true)]
	public sealed class RenderMode : global::Java.Lang.Enum {
		/// <summary>
		/// Gives the raw JNI class handle held by _members, the same value that ThresholdClass
		/// returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes ownership of the given reference.
		/// </summary>
		internal RenderMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every field read and method call below resolves through this one table, keyed by the
		/// Java class name and tied to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/RenderMode", typeof (global::Com.Airbnb.Lottie.RenderMode));

		[global::Android.Runtime.Register ("AUTOMATIC")]
		public static global::Com.Airbnb.Lottie.RenderMode Automatic {
			// Each read fetches the Java static field by its name plus type signature;
			// TransferLocalRef hands the local reference to the wrapper so it is not leaked.
			get => global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.RenderMode> (_members.StaticFields.GetObjectValue ("AUTOMATIC.Lcom/airbnb/lottie/RenderMode;").Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("HARDWARE")]
		public static global::Com.Airbnb.Lottie.RenderMode Hardware {
			get => global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.RenderMode> (_members.StaticFields.GetObjectValue ("HARDWARE.Lcom/airbnb/lottie/RenderMode;").Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("SOFTWARE")]
		public static global::Com.Airbnb.Lottie.RenderMode Software {
			get => global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.RenderMode> (_members.StaticFields.GetObjectValue ("SOFTWARE.Lcom/airbnb/lottie/RenderMode;").Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='RenderMode']/method[@name='useSoftwareRendering' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("useSoftwareRendering", "(IZI)Z", "")]
		public unsafe bool UseSoftwareRendering (int sdkInt, bool hasDashPattern, int numMasksAndMattes)
		{
			// The key is the Java method name plus its JNI signature: (IZI)Z means int, boolean,
			// int returning boolean, matching the three parameters in order.
			const string __id = "useSoftwareRendering.(IZI)Z";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (sdkInt);
				__args [1] = new JniArgumentValue (hasDashPattern);
				__args [2] = new JniArgumentValue (numMasksAndMattes);
				// Dispatches virtually on the Java object, so if a constant overrides the method
				// in Java, that constant's own version runs.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='RenderMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/airbnb/lottie/RenderMode;", "")]
		public static unsafe global::Com.Airbnb.Lottie.RenderMode ValueOf (string name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/airbnb/lottie/RenderMode;";
			// Copies the managed string into a new Java string local reference; the finally block
			// deletes it, so it is released even if the call throws, for example when Java valueOf
			// finds no constant with that name.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.RenderMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie']/class[@name='RenderMode']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/airbnb/lottie/RenderMode;", "")]
		public static unsafe global::Com.Airbnb.Lottie.RenderMode[] Values ()
		{
			const string __id = "values.()[Lcom/airbnb/lottie/RenderMode;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetArray turns the returned Java array into a managed array of RenderMode
				// wrappers and takes over the array's local reference.
				return (global::Com.Airbnb.Lottie.RenderMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Airbnb.Lottie.RenderMode));
			} finally {
			}
		}

	}
}
