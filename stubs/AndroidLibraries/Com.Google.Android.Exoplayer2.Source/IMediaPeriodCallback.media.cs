// Stand-in for ExoPlayer 2.1x MediaPeriod.Callback: told when a period is prepared.
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial interface IMediaPeriodCallback : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnPrepared(IMediaPeriod mediaPeriod);
    }
}
