// Stand-in for ExoPlayer 2.1x MediaSource.MediaSourceCaller: told the timeline of a prepared source.
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial interface IMediaSourceMediaSourceCaller : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnSourceInfoRefreshed(IMediaSource source, Timeline timeline);
    }
}
