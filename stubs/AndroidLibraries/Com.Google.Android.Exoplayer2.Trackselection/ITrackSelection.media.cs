// Stand-in for ExoPlayer 2.1x TrackSelection: the tracks chosen from one track group.
namespace Com.Google.Android.Exoplayer2.Trackselection
{
    public partial interface ITrackSelection : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
    }
}
