// Stand-in for ExoPlayer 2.1x SeekParameters: how exactly a seek is resolved.
namespace Com.Google.Android.Exoplayer2
{
    public partial class SeekParameters : Java.Lang.Object
    {
    }
}
