// Stand-in for ExoPlayer 2.1x Timeline: the structure of the media being played.
namespace Com.Google.Android.Exoplayer2
{
    public abstract partial class Timeline : Java.Lang.Object
    {
        public abstract int WindowCount { get; }
    }
}
