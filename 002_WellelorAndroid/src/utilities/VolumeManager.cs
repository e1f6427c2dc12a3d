/*
 * Converts between an audio stream's volume and a ratio of its maximum. SetStreamVolume keeps the
 * first AudioManager it obtains in a static field and reuses it. When volume is fixed, it runs the
 * failure callback and changes nothing.
 */
using Android.Content;
using Android.Media;
using System;

namespace Wellelor.Android.utilities;

public class VolumeManager
{
    private static AudioManager _audioManager;

    public static float GetStreamVolume(Context context, Stream streamType)
    {
        var audioManager = (AudioManager) context.GetSystemService(Context.AudioService);
        int currentVolume = audioManager.GetStreamVolume(streamType);
        int maxVolume = audioManager.GetStreamMaxVolume(streamType);

        return (float) currentVolume / maxVolume;
    }

    public static void SetStreamVolume(Context context, Stream streamType, float volumeRatio,
        Action setVolumeFailedAction)
    {
        if (_audioManager == null)
        {
            _audioManager = (AudioManager) context.GetSystemService(Context.AudioService);
        }

        if (_audioManager.IsVolumeFixed)
        {
            setVolumeFailedAction?.Invoke();
            return;
        }

        int volume = _audioManager.GetStreamMaxVolume(streamType);

        // The product is truncated: ratio 0.5 with maximum 15 sets level 7.
        _audioManager.SetStreamVolume(streamType, (int) (volume * volumeRatio), VolumeNotificationFlags.RemoveSoundAndVibrate);
    }
}
