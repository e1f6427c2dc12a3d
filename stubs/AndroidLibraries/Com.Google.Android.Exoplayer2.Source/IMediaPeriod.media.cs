// Stand-in for ExoPlayer 2.1x MediaPeriod: one period of a media source, prepared and read by the player.
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial interface IMediaPeriod : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
    }
}
