// Stand-in for Android.Media.AudioManager: fixed-volume devices and volume changes with notification flags.
namespace Android.Media
{
    public partial class AudioManager
    {
        public bool IsVolumeFixed { get; set; }

        public void SetStreamVolume(Stream streamType, int index, VolumeNotificationFlags flags) => SetStreamVolume(streamType, index, (int)flags);
    }
}
