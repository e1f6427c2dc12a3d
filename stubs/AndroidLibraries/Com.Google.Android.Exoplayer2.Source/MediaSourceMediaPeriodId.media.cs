// Stand-in for ExoPlayer 2.1x MediaSource.MediaPeriodId: names a period of a source.
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial class MediaSourceMediaPeriodId : Java.Lang.Object
    {
    }
}
