// Stand-in for Java.Lang.Object, the base of every Java peer in Mono.Android. A peer here is a plain
// managed object; its handle is a unique number so that handle-based code can still tell peers apart.
using System;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable
    {
        static long nextHandle;
        static readonly JniPeerMembers members = new XAPeerMembers("java/lang/Object", typeof(Object));

        public Object()
        {
            Handle = new IntPtr(Interlocked.Increment(ref nextHandle));
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            Handle = handle != IntPtr.Zero ? handle : new IntPtr(Interlocked.Increment(ref nextHandle));
        }

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => members;

        protected virtual IntPtr ThresholdClass => IntPtr.Zero;

        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value != IntPtr.Zero)
                Handle = value;
        }

        /// <summary>
        /// Always null here, even for the handle of a live peer; Mono.Android returns the peer for
        /// that handle.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        /// <summary>
        /// Gives the .NET type name; Mono.Android calls the Java object's toString.
        /// </summary>
        public override string ToString() => base.ToString();

        public static implicit operator Object(int value) => new Integer(value);

        public static implicit operator Object(float value) => new Float(value);

        public static explicit operator int(Object value) => ((Integer)value).Value;

        public static explicit operator float(Object value) => ((Float)value).Value;

        /// <summary>
        /// Handle keeps its value after Dispose; Mono.Android sets it to IntPtr.Zero.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }

    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class Number : Object
    {
        protected Number() { }
        protected Number(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public sealed class Float : Number
    {
        public Float(float value) { Value = value; }
        public float Value { get; }
        public float FloatValue() => Value;
        public static implicit operator Float(float value) => new Float(value);
        public static explicit operator float(Float value) => value.Value;
    }

    public sealed class Boolean : Object
    {
        public Boolean(bool value) { Value = value; }
        public bool Value { get; }
        public bool BooleanValue() => Value;
        public static implicit operator Boolean(bool value) => new Boolean(value);
        public static Boolean ValueOf(bool value) => new Boolean(value);
        public static explicit operator bool(Boolean value) => value.Value;
    }
}
