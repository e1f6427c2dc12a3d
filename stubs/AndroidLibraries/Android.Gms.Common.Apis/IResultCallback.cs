// Stand-in for Play services ResultCallback: gets the result of a PendingResult.
namespace Android.Gms.Common.Apis
{
    public partial interface IResultCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnResult(Java.Lang.Object result);
    }
}
