// Stand-in for ExoPlayer 2.1x TrackSelectionArray: the selected tracks (none are told apart here).
namespace Com.Google.Android.Exoplayer2.Trackselection
{
    public partial class TrackSelectionArray : Java.Lang.Object
    {
    }
}
