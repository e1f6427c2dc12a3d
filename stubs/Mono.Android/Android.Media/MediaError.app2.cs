// Stand-in for Android.Media.MediaError: media player error codes.
namespace Android.Media
{
    public enum MediaError
    {
        Unknown = 1,
        ServerDied = 100,
    }
}
