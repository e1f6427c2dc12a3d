// Stand-in for the android.media.session.PlaybackState STATE_* constants.
namespace Android.Media.Session
{
    public enum PlaybackStateCode
    {
        None = 0,
        Stopped = 1,
        Paused = 2,
        Playing = 3,
        Buffering = 6,
        Error = 7,
        Connecting = 8
    }
}
