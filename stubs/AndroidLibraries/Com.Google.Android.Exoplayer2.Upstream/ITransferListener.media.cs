// Stand-in for ExoPlayer 2.1x TransferListener: told of data transfers.
namespace Com.Google.Android.Exoplayer2.Upstream
{
    public partial interface ITransferListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
    }
}
