// Stand-in for Android.Media.AudioSource: the recording sources.
namespace Android.Media
{
    public enum AudioSource
    {
        Default = 0,
        Mic = 1,
    }
}
