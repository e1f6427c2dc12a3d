// Stand-in for ExoPlayer 2.1x MediaSource: the media a player is prepared with.
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial interface IMediaSource : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
    }
}
