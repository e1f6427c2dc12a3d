// Stand-in for Play services Cast (Android.Gms.Cast.CastClass): its message callback.
namespace Android.Gms.Cast
{
    public partial class CastClass
    {
        public partial interface IMessageReceivedCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {
            void OnMessageReceived(CastDevice castDevice, string @namespace, string message);
        }
    }
}
