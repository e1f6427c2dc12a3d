// Stand-in for ExoPlayer 2.1x SampleStream: the samples of one selected track.
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial interface ISampleStream : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
    }
}
