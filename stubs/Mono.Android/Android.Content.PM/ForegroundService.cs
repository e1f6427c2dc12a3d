// Stand-in for Android.Content.PM.ForegroundService: the android:foregroundServiceType values.
namespace Android.Content.PM
{
    [System.Flags]
    public enum ForegroundService
    {
        None = 0,
        Mediaplayback = 2
    }
}
