// Stand-in for ExoPlayer 2.1x MediaSourceEventListener: load events of a media source.
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial interface IMediaSourceEventListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
    }
}
