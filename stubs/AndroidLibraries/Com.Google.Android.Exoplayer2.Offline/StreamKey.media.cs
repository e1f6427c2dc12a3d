// Stand-in for ExoPlayer 2.1x StreamKey: names one stream of a media for download.
namespace Com.Google.Android.Exoplayer2.Offline
{
    public partial class StreamKey : Java.Lang.Object
    {
    }
}
