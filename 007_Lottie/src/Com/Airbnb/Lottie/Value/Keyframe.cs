/*
 * Exposes the Java class com/airbnb/lottie/value/Keyframe to managed code, so C# can build
 * keyframes, read and write their Java fields, and call their progress, value and copy methods.
 * Every member goes through the single static _members descriptor. Fields are read and written by
 * JNI name and type signature, constructors create the Java object and attach its handle to this
 * wrapper, and methods are invoked virtually on the Java side. Start and end values travel as
 * Java.Lang.Object, not as a typed T. When a managed subclass overrides a virtual member, Java
 * calls come back through a cached delegate and a static n_ method that finds the managed peer and
 * runs the override.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Android.Views.Animations;
using Java.Interop;

namespace Com.Airbnb.Lottie.Value;

/// <summary>
/// DoNotGenerateAcw = true maps this type onto the existing Java class rather than a new Java
/// wrapper class, and JavaTypeParameters records the Java type parameter T even though the C# class
/// itself is not generic.
/// </summary>
[Register("com/airbnb/lottie/value/Keyframe", DoNotGenerateAcw = true)]
[JavaTypeParameters(new string[] { "T" })]
public class Keyframe : Java.Lang.Object
{
	// Each cb_ field caches one marshaling delegate; the matching Get...Handler method creates it
	// on first use and returns the same instance afterwards.
	private static Delegate cb_getEndProgress;
	private static Delegate cb_getEndValueFloat;
	private static Delegate cb_getEndValueInt;
	private static Delegate cb_isStatic;
	private static Delegate cb_getStartProgress;
	private static Delegate cb_getStartValueFloat;
	private static Delegate cb_getStartValueInt;
	private static Delegate cb_containsProgress_F;
	private static Delegate cb_copyWith_Ljava_lang_Object_Ljava_lang_Object_;

	// Reads and writes the Java instance field directly, with no Java getter or setter involved;
	// the value is a boxed Float and may be null.
	[Register("endFrame")]
	public Java.Lang.Float EndFrame {
		get {
			// GetObjectValue yields a local reference; TransferLocalRef hands it to the returned
			// wrapper, which then releases it, so no reference is left behind here.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Float>(_members.InstanceFields.GetObjectValue("endFrame.Ljava/lang/Float;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			// A fresh local reference is made for the call and deleted in finally, so it is
			// released even when SetValue throws; a null value is passed through as a Java null.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("endFrame.Ljava/lang/Float;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Typed as Java.Lang.Object because the Java field's static type is Object; callers must cast
	// to the concrete value type themselves.
	[Register("endValue")]
	public Java.Lang.Object EndValue {
		get {
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(_members.InstanceFields.GetObjectValue("endValue.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("endValue.Ljava/lang/Object;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Same field access pattern as EndFrame, with the Android Interpolator interface as the Java
	// field type in the signature string.
	[Register("interpolator")]
	public IInterpolator Interpolator {
		get {
			return global::Java.Lang.Object.GetObject<IInterpolator>(_members.InstanceFields.GetObjectValue("interpolator.Landroid/view/animation/Interpolator;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("interpolator.Landroid/view/animation/Interpolator;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// PathCp1 and PathCp2 read and write PointF fields; the setter stores a reference to the given
	// Java PointF object in the field, not separate coordinates.
	[Register("pathCp1")]
	public Android.Graphics.PointF PathCp1 {
		get {
			return global::Java.Lang.Object.GetObject<Android.Graphics.PointF>(_members.InstanceFields.GetObjectValue("pathCp1.Landroid/graphics/PointF;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("pathCp1.Landroid/graphics/PointF;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[Register("pathCp2")]
	public Android.Graphics.PointF PathCp2 {
		get {
			return global::Java.Lang.Object.GetObject<Android.Graphics.PointF>(_members.InstanceFields.GetObjectValue("pathCp2.Landroid/graphics/PointF;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("pathCp2.Landroid/graphics/PointF;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// A primitive float field, so no JNI references are created or released, unlike the
	// object-typed properties.
	[Register("startFrame")]
	public float StartFrame {
		get {
			return _members.InstanceFields.GetSingleValue("startFrame.F", this);
		}
		set {
			_members.InstanceFields.SetValue("startFrame.F", this, value);
		}
	}

	// Mirrors EndValue; the field signature names Object, so any Java object can be stored and
	// read back.
	[Register("startValue")]
	public Java.Lang.Object StartValue {
		get {
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(_members.InstanceFields.GetObjectValue("startValue.Ljava/lang/Object;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("startValue.Ljava/lang/Object;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// XInterpolator and YInterpolator use the same Interpolator field signature as Interpolator
	// but address separate fields.
	[Register("xInterpolator")]
	public IInterpolator XInterpolator {
		get {
			return global::Java.Lang.Object.GetObject<IInterpolator>(_members.InstanceFields.GetObjectValue("xInterpolator.Landroid/view/animation/Interpolator;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("xInterpolator.Landroid/view/animation/Interpolator;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	[Register("yInterpolator")]
	public IInterpolator YInterpolator {
		get {
			return global::Java.Lang.Object.GetObject<IInterpolator>(_members.InstanceFields.GetObjectValue("yInterpolator.Landroid/view/animation/Interpolator;", this).Handle, JniHandleOwnership.TransferLocalRef);
		}
		set {
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue ("yInterpolator.Landroid/view/animation/Interpolator;", this, new JniObjectReference (native_value));
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// JNI class handle taken from _members; it stays valid as long as the descriptor holds its
	// class reference.
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[EditorBrowsable (EditorBrowsableState.Never), DebuggerBrowsable (DebuggerBrowsableState.Never)]
	public override JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	[EditorBrowsable (EditorBrowsableState.Never), DebuggerBrowsable (DebuggerBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[EditorBrowsable (EditorBrowsableState.Never), DebuggerBrowsable (DebuggerBrowsableState.Never)]
	protected override Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	// Wraps an existing Java instance; the runtime uses it when GetObject<Keyframe> must build a
	// wrapper for a handle, as in the n_ callbacks and in CopyWith's return value.
	protected Keyframe (nint javaReference, JniHandleOwnership transfer) : base (	javaReference, transfer) 
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/constructor[@name='Keyframe' and count(parameter)=8 and parameter[1][@type='com.airbnb.lottie.LottieComposition'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='android.view.animation.Interpolator'] and parameter[5][@type='android.view.animation.Interpolator'] and parameter[6][@type='android.view.animation.Interpolator'] and parameter[7][@type='float'] and parameter[8][@type='java.lang.Float']]"
	[Register (".ctor", "(Lcom/airbnb/lottie/LottieComposition;Ljava/lang/Object;Ljava/lang/Object;Landroid/view/animation/Interpolator;Landroid/view/animation/Interpolator;Landroid/view/animation/Interpolator;FLjava/lang/Float;)V", "")]
	protected unsafe Keyframe(Com.Airbnb.Lottie.LottieComposition composition, Java.Lang.Object startValue, Java.Lang.Object endValue, Android.Views.Animations.IInterpolator? interpolator, Android.Views.Animations.IInterpolator? xInterpolator, Android.Views.Animations.IInterpolator? yInterpolator, float startFrame, Java.Lang.Float? endFrame) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle already set means the Java object exists and is being bound to this managed
		// peer, so creating a second Java instance is skipped.
		if (Handle != IntPtr.Zero)
			return;

		// Only the two value arguments get new local references; the other object arguments reuse
		// their wrappers' existing handles, which is why only these two are deleted in finally.
		IntPtr native_startValue = JNIEnv.ToLocalJniHandle (startValue);
		IntPtr native_endValue = JNIEnv.ToLocalJniHandle (endValue);
		try {
			// Eight slots in the exact order of the Java constructor signature; a null
			// composition, interpolator or endFrame becomes IntPtr.Zero, which JNI treats as Java
			// null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue ((composition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) composition).Handle);
			__args [1] = new JniArgumentValue (native_startValue);
			__args [2] = new JniArgumentValue (native_endValue);
			__args [3] = new JniArgumentValue ((interpolator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) interpolator).Handle);
			__args [4] = new JniArgumentValue ((xInterpolator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) xInterpolator).Handle);
			__args [5] = new JniArgumentValue ((yInterpolator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) yInterpolator).Handle);
			__args [6] = new JniArgumentValue (startFrame);
			__args [7] = new JniArgumentValue ((endFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) endFrame).Handle);
			// StartCreateInstance is given this.GetType(), so a managed subclass gets its own Java
			// counterpart; for the plain Keyframe type it constructs the object in one step.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/airbnb/lottie/LottieComposition;Ljava/lang/Object;Ljava/lang/Object;Landroid/view/animation/Interpolator;Landroid/view/animation/Interpolator;Landroid/view/animation/Interpolator;FLjava/lang/Float;)V", this.GetType (), __args);
			// The handle is attached before FinishCreateInstance, so if the Java constructor calls
			// back into managed code, the lookup can already find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/airbnb/lottie/LottieComposition;Ljava/lang/Object;Ljava/lang/Object;Landroid/view/animation/Interpolator;Landroid/view/animation/Interpolator;Landroid/view/animation/Interpolator;FLjava/lang/Float;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_startValue);
			JNIEnv.DeleteLocalRef (native_endValue);
			// KeepAlive holds each managed wrapper until the JNI call has finished, so no
			// finalizer can release a handle that is still in __args.
			GC.KeepAlive (composition);
			GC.KeepAlive (startValue);
			GC.KeepAlive (endValue);
			GC.KeepAlive (interpolator);
			GC.KeepAlive (xInterpolator);
			GC.KeepAlive (yInterpolator);
			GC.KeepAlive (endFrame);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/constructor[@name='Keyframe' and count(parameter)=7 and parameter[1][@type='com.airbnb.lottie.LottieComposition'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='android.view.animation.Interpolator'] and parameter[5][@type='android.view.animation.Interpolator'] and parameter[6][@type='float'] and parameter[7][@type='java.lang.Float']]"
	[Register (".ctor", "(Lcom/airbnb/lottie/LottieComposition;Ljava/lang/Object;Ljava/lang/Object;Landroid/view/animation/Interpolator;Landroid/view/animation/Interpolator;FLjava/lang/Float;)V", "")]
	public unsafe Keyframe(Com.Airbnb.Lottie.LottieComposition composition, Java.Lang.Object startValue, Java.Lang.Object endValue, Android.Views.Animations.IInterpolator? xInterpolator, Android.Views.Animations.IInterpolator? yInterpolator, float startFrame, Java.Lang.Float? endFrame) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// This overload has no plain interpolator and takes separate x and y interpolators; the
		// same guard skips creation when a handle already exists.
		if (Handle != IntPtr.Zero)
			return;

		IntPtr native_startValue = JNIEnv.ToLocalJniHandle (startValue);
		IntPtr native_endValue = JNIEnv.ToLocalJniHandle (endValue);
		try {
			// Seven slots: xInterpolator goes in slot 3 and yInterpolator in slot 4, matching the
			// seven-parameter Java signature string.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue ((composition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) composition).Handle);
			__args [1] = new JniArgumentValue (native_startValue);
			__args [2] = new JniArgumentValue (native_endValue);
			__args [3] = new JniArgumentValue ((xInterpolator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) xInterpolator).Handle);
			__args [4] = new JniArgumentValue ((yInterpolator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) yInterpolator).Handle);
			__args [5] = new JniArgumentValue (startFrame);
			__args [6] = new JniArgumentValue ((endFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) endFrame).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/airbnb/lottie/LottieComposition;Ljava/lang/Object;Ljava/lang/Object;Landroid/view/animation/Interpolator;Landroid/view/animation/Interpolator;FLjava/lang/Float;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/airbnb/lottie/LottieComposition;Ljava/lang/Object;Ljava/lang/Object;Landroid/view/animation/Interpolator;Landroid/view/animation/Interpolator;FLjava/lang/Float;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_startValue);
			JNIEnv.DeleteLocalRef (native_endValue);
			GC.KeepAlive (composition);
			GC.KeepAlive (startValue);
			GC.KeepAlive (endValue);
			GC.KeepAlive (xInterpolator);
			GC.KeepAlive (yInterpolator);
			GC.KeepAlive (endFrame);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/constructor[@name='Keyframe' and count(parameter)=6 and parameter[1][@type='com.airbnb.lottie.LottieComposition'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='java.lang.Object'] and parameter[4][@type='android.view.animation.Interpolator'] and parameter[5][@type='float'] and parameter[6][@type='java.lang.Float']]"
	[Register (".ctor", "(Lcom/airbnb/lottie/LottieComposition;Ljava/lang/Object;Ljava/lang/Object;Landroid/view/animation/Interpolator;FLjava/lang/Float;)V", "")]
	public unsafe Keyframe(Com.Airbnb.Lottie.LottieComposition composition, Java.Lang.Object startValue, Java.Lang.Object endValue, Android.Views.Animations.IInterpolator? interpolator, float startFrame, Java.Lang.Float? endFrame) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// This overload takes a single interpolator and no x or y pair, and matches the
		// six-parameter Java constructor.
		if (Handle != IntPtr.Zero)
			return;

		IntPtr native_startValue = JNIEnv.ToLocalJniHandle (startValue);
		IntPtr native_endValue = JNIEnv.ToLocalJniHandle (endValue);
		try {
			// Six slots; startFrame is passed as a raw float in slot 4, and a null endFrame
			// becomes a null reference in slot 5.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((composition == null) ? IntPtr.Zero : ((global::Java.Lang.Object) composition).Handle);
			__args [1] = new JniArgumentValue (native_startValue);
			__args [2] = new JniArgumentValue (native_endValue);
			__args [3] = new JniArgumentValue ((interpolator == null) ? IntPtr.Zero : ((global::Java.Lang.Object) interpolator).Handle);
			__args [4] = new JniArgumentValue (startFrame);
			__args [5] = new JniArgumentValue ((endFrame == null) ? IntPtr.Zero : ((global::Java.Lang.Object) endFrame).Handle);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/airbnb/lottie/LottieComposition;Ljava/lang/Object;Ljava/lang/Object;Landroid/view/animation/Interpolator;FLjava/lang/Float;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/airbnb/lottie/LottieComposition;Ljava/lang/Object;Ljava/lang/Object;Landroid/view/animation/Interpolator;FLjava/lang/Float;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_startValue);
			JNIEnv.DeleteLocalRef (native_endValue);
			GC.KeepAlive (composition);
			GC.KeepAlive (startValue);
			GC.KeepAlive (endValue);
			GC.KeepAlive (interpolator);
			GC.KeepAlive (endFrame);
		}
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/constructor[@name='Keyframe' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
	[Register (".ctor", "(Ljava/lang/Object;)V", "")]
	public unsafe Keyframe(Java.Lang.Object value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Builds a keyframe from one value through the one-argument Java constructor; the other
		// fields get whatever defaults that constructor assigns.
		if (Handle != IntPtr.Zero)
			return;

		// The single value gets its own local reference, which is released in finally after
		// construction.
		IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_value);
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
			GC.KeepAlive (value);
		}
	}

	// The Register attribute on EndProgress names this method, so Java calls to an overriding
	// subclass's getEndProgress come through it; the delegate wraps n_GetEndProgress with the
	// float-returning marshal type.
	static Delegate GetGetEndProgressHandler ()
	{
		if (cb_getEndProgress == null)
			cb_getEndProgress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetEndProgress);
		return cb_getEndProgress;
	}

	// Entry point from Java: finds the managed peer for native__this without taking ownership of
	// the handle, then reads the virtual property, so a managed override runs.
	static float n_GetEndProgress (IntPtr jnienv, IntPtr native__this)
	{
		return global::Java.Lang.Object.GetObject<Keyframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EndProgress;
	}

	public virtual unsafe float EndProgress {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/method[@name='getEndProgress' and count(parameter)=0]"
		[Register ("getEndProgress", "()F", "GetGetEndProgressHandler")]
		get {
			// Invokes getEndProgress virtually on the Java object by its name.signature key; the
			// result is computed entirely on the Java side.
			return _members.InstanceMethods.InvokeVirtualSingleMethod ("getEndProgress.()F", this, null);
		}
	}

	static Delegate GetGetEndValueFloatHandler ()
	{
		if (cb_getEndValueFloat == null)
			cb_getEndValueFloat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetEndValueFloat);
		return cb_getEndValueFloat;
	}

	static float n_GetEndValueFloat (IntPtr jnienv, IntPtr native__this)
	{
		return global::Java.Lang.Object.GetObject<Keyframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EndValueFloat;
	}

	public virtual unsafe float EndValueFloat {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/method[@name='getEndValueFloat' and count(parameter)=0]"
		[Register ("getEndValueFloat", "()F", "GetGetEndValueFloatHandler")]
		get {
			// Returns the Java float result of getEndValueFloat, which is separate from the
			// object-typed EndValue field.
			return _members.InstanceMethods.InvokeVirtualSingleMethod ("getEndValueFloat.()F", this, null);
		}
	}

	static Delegate GetGetEndValueIntHandler ()
	{
		if (cb_getEndValueInt == null)
			cb_getEndValueInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetEndValueInt);
		// Same caching pattern, but the delegate type marshals an int return for getEndValueInt.
		return cb_getEndValueInt;
	}

	static int n_GetEndValueInt (IntPtr jnienv, IntPtr native__this)
	{
		return global::Java.Lang.Object.GetObject<Keyframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).EndValueInt;
	}

	public virtual unsafe int EndValueInt {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/method[@name='getEndValueInt' and count(parameter)=0]"
		[Register ("getEndValueInt", "()I", "GetGetEndValueIntHandler")]
		get {
			// Int counterpart of EndValueFloat, called through the int-returning JNI invoke.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getEndValueInt.()I", this, null);
		}
	}

	static Delegate GetIsStaticHandler ()
	{
		if (cb_isStatic == null)
			cb_isStatic = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsStatic);
		return cb_isStatic;
	}

	// The Java boolean return is marshaled as a managed bool for an overriding subclass.
	static bool n_IsStatic (IntPtr jnienv, IntPtr native__this)
	{
		return global::Java.Lang.Object.GetObject<Keyframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsStatic;
	}

	public virtual unsafe bool IsStatic {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/method[@name='isStatic' and count(parameter)=0]"
		[Register ("isStatic", "()Z", "GetIsStaticHandler")]
		get {
			// Asks the Java object whether it is static; the test it applies lives on the Java
			// side.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isStatic.()Z", this, null);
		}
	}

	static Delegate GetGetStartProgressHandler ()
	{
		if (cb_getStartProgress == null)
			cb_getStartProgress = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetStartProgress);
		return cb_getStartProgress;
	}

	static float n_GetStartProgress (IntPtr jnienv, IntPtr native__this)
	{
		return global::Java.Lang.Object.GetObject<Keyframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartProgress;
	}

	public virtual unsafe float StartProgress {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/method[@name='getStartProgress' and count(parameter)=0]"
		[Register ("getStartProgress", "()F", "GetGetStartProgressHandler")]
		get {
			// Counterpart of EndProgress for the start of the keyframe, also computed in Java.
			return _members.InstanceMethods.InvokeVirtualSingleMethod ("getStartProgress.()F", this, null);
		}
	}

	static Delegate GetGetStartValueFloatHandler ()
	{
		if (cb_getStartValueFloat == null)
			cb_getStartValueFloat = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetStartValueFloat);
		return cb_getStartValueFloat;
	}

	static float n_GetStartValueFloat (IntPtr jnienv, IntPtr native__this)
	{
		return global::Java.Lang.Object.GetObject<Keyframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartValueFloat;
	}

	public virtual unsafe float StartValueFloat {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/method[@name='getStartValueFloat' and count(parameter)=0]"
		[Register ("getStartValueFloat", "()F", "GetGetStartValueFloatHandler")]
		get {
			// Returns the float result of getStartValueFloat, separate from the object-typed
			// StartValue field.
			return _members.InstanceMethods.InvokeVirtualSingleMethod ("getStartValueFloat.()F", this, null);
		}
	}

	static Delegate GetGetStartValueIntHandler ()
	{
		if (cb_getStartValueInt == null)
			cb_getStartValueInt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStartValueInt);
		return cb_getStartValueInt;
	}

	static int n_GetStartValueInt (IntPtr jnienv, IntPtr native__this)
	{
		return global::Java.Lang.Object.GetObject<Keyframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StartValueInt;
	}

	public virtual unsafe int StartValueInt {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/method[@name='getStartValueInt' and count(parameter)=0]"
		[Register ("getStartValueInt", "()I", "GetGetStartValueIntHandler")]
		get {
			// Returns the int result of getStartValueInt through the int-returning JNI invoke.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("getStartValueInt.()I", this, null);
		}
	}

	static Delegate GetContainsProgress_FHandler ()
	{
		// The delegate's marshal type takes the JNI env, the instance and one float, and returns a
		// bool, matching the (F)Z signature.
		if (cb_containsProgress_F == null)
			cb_containsProgress_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_Z) n_ContainsProgress_F);
		return cb_containsProgress_F;
	}

	static bool n_ContainsProgress_F (IntPtr jnienv, IntPtr native__this, float progress)
	{
		// Passes Java's float argument unchanged to the virtual managed method, so an override
		// gets the same progress value.
		return global::Java.Lang.Object.GetObject<Keyframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ContainsProgress (progress);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/method[@name='containsProgress' and count(parameter)=1 and parameter[1][@type='float']]"
	[Register ("containsProgress", "(F)Z", "GetContainsProgress_FHandler")]
	public virtual unsafe bool ContainsProgress (float progress)
	{
		// One slot holding the float progress, passed by value, so no references need releasing
		// afterwards.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (progress);
		return _members.InstanceMethods.InvokeVirtualBooleanMethod ("containsProgress.(F)Z", this, __args);
	}

	static Delegate GetCopyWith_Ljava_lang_Object_Ljava_lang_Object_Handler ()
	{
		// Cached like the other handlers; the marshal type takes two object handles and returns
		// one, matching copyWith.
		if (cb_copyWith_Ljava_lang_Object_Ljava_lang_Object_ == null)
			cb_copyWith_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_CopyWith_Ljava_lang_Object_Ljava_lang_Object_);
		return cb_copyWith_Ljava_lang_Object_Ljava_lang_Object_;
	}

	static IntPtr n_CopyWith_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_startValue, IntPtr native_endValue)
	{
		// The incoming handles belong to the Java caller, so every GetObject call here uses
		// DoNotTransfer and none of them deletes a reference.
		global::Com.Airbnb.Lottie.Value.Keyframe __this = global::Java.Lang.Object.GetObject<global::Com.Airbnb.Lottie.Value.Keyframe> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		global::Java.Lang.Object? startValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_startValue, JniHandleOwnership.DoNotTransfer);
		global::Java.Lang.Object? endValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_endValue, JniHandleOwnership.DoNotTransfer);
		// The managed result is turned into a new local reference for Java to receive as the
		// return value of copyWith.
		return JNIEnv.ToLocalJniHandle (__this.CopyWith (startValue, endValue));
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.airbnb.lottie.value']/class[@name='Keyframe']/method[@name='copyWith' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object']]"
	[Register ("copyWith", "(Ljava/lang/Object;Ljava/lang/Object;)Lcom/airbnb/lottie/value/Keyframe;", "GetCopyWith_Ljava_lang_Object_Ljava_lang_Object_Handler")]
	public virtual unsafe Com.Airbnb.Lottie.Value.Keyframe CopyWith (Java.Lang.Object startValue, Java.Lang.Object endValue)
	{
		// Both values get local references that finally deletes whether the call returns or
		// throws.
		IntPtr native_startValue = JNIEnv.ToLocalJniHandle (startValue);
		IntPtr native_endValue = JNIEnv.ToLocalJniHandle (endValue);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_startValue);
			__args [1] = new JniArgumentValue (native_endValue);
			// The Java method decides how the copy is built from the two new values; the returned
			// local reference is passed to the wrapper with TransferLocalRef.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("copyWith.(Ljava/lang/Object;Ljava/lang/Object;)Lcom/airbnb/lottie/value/Keyframe;", this, __args);
			return global::Java.Lang.Object.GetObject<Com.Airbnb.Lottie.Value.Keyframe> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			JNIEnv.DeleteLocalRef (native_startValue);
			JNIEnv.DeleteLocalRef (native_endValue);
			GC.KeepAlive (startValue);
			GC.KeepAlive (endValue);
		}
	}

	// The one descriptor for the Java class; the field and method names with signatures used above
	// are resolved through it, and all instances share it.
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/airbnb/lottie/value/Keyframe", typeof (Keyframe));
}
