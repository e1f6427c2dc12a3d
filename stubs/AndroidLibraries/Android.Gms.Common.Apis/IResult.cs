// Stand-in for Play services Result (com.google.android.gms.common.api.Result): carries a status.
namespace Android.Gms.Common.Apis
{
    public partial interface IResult : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        Statuses Status { get; }
    }
}
