// Stand-in for Android.Media.VolumeNotificationFlags: flags of a volume change.
namespace Android.Media
{
    [System.Flags]
    public enum VolumeNotificationFlags
    {
        ShowUi = 1,
        PlaySound = 4,
        RemoveSoundAndVibrate = 8,
        Vibrate = 16,
    }
}
