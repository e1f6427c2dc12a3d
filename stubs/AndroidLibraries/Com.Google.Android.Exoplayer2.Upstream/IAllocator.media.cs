// Stand-in for ExoPlayer 2.1x Allocator: the buffer memory of a period.
namespace Com.Google.Android.Exoplayer2.Upstream
{
    public partial interface IAllocator : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
    }
}
