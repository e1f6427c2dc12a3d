// Stand-in for ExoPlayer 2.1x TrackGroupArray: the tracks of the media (none are told apart here).
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial class TrackGroupArray : Java.Lang.Object
    {
    }
}
