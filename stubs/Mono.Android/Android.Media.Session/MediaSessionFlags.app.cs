// Stand-in for the android.media.session.MediaSession FLAG_* constants.
namespace Android.Media.Session
{
    [System.Flags]
    public enum MediaSessionFlags
    {
        HandlesMediaButtons = 1,
        HandlesTransportControls = 2
    }
}
