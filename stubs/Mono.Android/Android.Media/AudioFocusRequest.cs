// Stand-in for Android.Media.AudioFocusRequest: the answer codes of a focus request.
namespace Android.Media
{
    public enum AudioFocusRequest
    {
        Failed = 0,
        Granted = 1,
        Delayed = 2,
    }
}
