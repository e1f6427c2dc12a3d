// Stand-in for Java.Interop (the JNI peer runtime of Xamarin.Android). There is no Java VM here:
// JNI calls made by generated binding code reach these members and get default values back.
using System;

namespace Java.Interop
{
    public interface IJavaPeerable : IDisposable
    {
        JniPeerMembers JniPeerMembers { get; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method, AllowMultiple = false)]
    public sealed class JavaTypeParametersAttribute : Attribute
    {
        public JavaTypeParametersAttribute(string[] typeParameters) { TypeParameters = typeParameters; }
        public string[] TypeParameters { get; }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute() { }
        public ExportAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle) { Handle = handle; }
        public IntPtr Handle { get; }
        public bool IsValid => Handle != IntPtr.Zero;
    }

    public struct JniArgumentValue
    {
        readonly long value;
        public JniArgumentValue(bool value) { this.value = value ? 1 : 0; }
        public JniArgumentValue(int value) { this.value = value; }
        public JniArgumentValue(long value) { this.value = value; }
        public JniArgumentValue(float value) { this.value = BitConverter.SingleToInt32Bits(value); }
        public JniArgumentValue(double value) { this.value = BitConverter.DoubleToInt64Bits(value); }
        public JniArgumentValue(IntPtr value) { this.value = value; }
    }

    public sealed class JniType
    {
        public JniObjectReference PeerReference { get; } = new JniObjectReference(IntPtr.Zero);
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerTypeName = jniPeerTypeName;
            ManagedPeerType = managedPeerType;
        }

        public string JniPeerTypeName { get; }
        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; } = new JniType();
        public JniInstanceMethods InstanceMethods { get; } = new JniInstanceMethods();
        public JniInstanceFields InstanceFields { get; } = new JniInstanceFields();
        public JniStaticMethods StaticMethods { get; } = new JniStaticMethods();
        public JniStaticFields StaticFields { get; } = new JniStaticFields();
    }

    public sealed unsafe class JniInstanceMethods
    {
        /// <summary>
        /// Returns an invalid reference, unlike a real JNI constructor call;
        /// Java.Lang.Object.SetHandle here ignores IntPtr.Zero, so the object keeps the unique
        /// handle it was built with.
        /// </summary>
        public JniObjectReference StartCreateInstance(string signature, Type declaringType, JniArgumentValue* parameters) => new JniObjectReference(IntPtr.Zero);
        public void FinishCreateInstance(string signature, IJavaPeerable self, JniArgumentValue* parameters) { }
        public bool InvokeVirtualBooleanMethod(string signature, IJavaPeerable self, JniArgumentValue* parameters) => false;
        public int InvokeVirtualInt32Method(string signature, IJavaPeerable self, JniArgumentValue* parameters) => 0;
        public float InvokeVirtualSingleMethod(string signature, IJavaPeerable self, JniArgumentValue* parameters) => 0f;
        public JniObjectReference InvokeVirtualObjectMethod(string signature, IJavaPeerable self, JniArgumentValue* parameters) => new JniObjectReference(IntPtr.Zero);
        public bool InvokeAbstractBooleanMethod(string signature, IJavaPeerable self, JniArgumentValue* parameters) => false;
    }

    public sealed class JniInstanceFields
    {
        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => new JniObjectReference(IntPtr.Zero);
        public float GetSingleValue(string encodedMember, IJavaPeerable self) => 0f;
        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) { }
        public void SetValue(string encodedMember, IJavaPeerable self, float value) { }
    }

    public sealed unsafe class JniStaticMethods
    {
        public JniObjectReference InvokeObjectMethod(string signature, JniArgumentValue* parameters) => new JniObjectReference(IntPtr.Zero);
    }

    public sealed class JniStaticFields
    {
        public JniObjectReference GetObjectValue(string encodedMember) => new JniObjectReference(IntPtr.Zero);
    }
}
