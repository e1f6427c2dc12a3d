using Android.Media;
using Android.Media.Session;

namespace Cyrodor.Audio.Session
{
    /// <summary>
    /// to manage audio output
    /// </summary>
    public enum AudioSessionCategory
    {
        /// <summary>
        /// Mix with other sounds, Does not play when screen is locked, Silent Switch
        /// </summary>
        Ambient, // Mix with other sounds, Does not play when screen is locked, Silent Switch

        /// <summary>
        /// Do not mix with other sounds, Does not play when screen is locked, Silent Switch
        /// </summary>
        SoloAmbient, // Do not mix with other sounds, Does not play when screen is locked, Silent Switch

        /// <summary>
        /// Do not mix with other sounds, Can play when screen is locked (background playing), ignore silent switch
        /// </summary>
        Playback, // Do not mix with other sounds, Can play when screen is locked (background playing), ignore silent switch

        /// <summary>
        /// Do not mix with other sounds, Can play when screen is locked, ignore silent switch
        /// </summary>
        Record, // Do not mix with other sounds, Can play when screen is locked, ignore silent switch

        /// <summary>
        /// Mix with other sounds, Can play when screen is locked, ignore silent switch
        /// </summary>
        PlayAndRecord, // Mix with other sounds, Can play when screen is locked, ignore silent switch

        /// <summary>
        /// Do not mix with other sounds, Can play when screen is locked, ignore silent switch, ignore device settings
        /// </summary>
        AudioProcessing, // Do not mix with other sounds, Can play when screen is locked, ignore silent switch, ignore device settings

        /// <summary>
        /// Mix with other sounds, Can play when screen is locked, ignore silent switch. All available audio output simultaneously.
        /// </summary>
        MultiRoute // Mix with other sounds, Can play when screen is locked, ignore silent switch. All available audio output simultaneously.
    }

    /// <summary>
    /// Categories describe mixing and lock-screen behaviour; the Android form adds the media
    /// session that carries button and notification control.
    /// </summary>
    public interface IAudioSession
    {
        /// <summary>
        /// Turns the session on or off; callers pair activation with playback start and stop.
        /// </summary>
        void ActivateSession(bool isActive);
        /// <summary>
        /// Setups the audio session.
        /// </summary>
        /// <param name="category">The category.</param>
        void SetupAudioSession(AudioSessionCategory category);
    }

    /// <summary>
    /// The MediaSession is settable so the owner can swap or clear it; a null value means no
    /// session is in place.
    /// </summary>
    public interface IAudioSessionAndroid : IAudioSession
    {
        MediaSession MediaSession { get; set; }
    }
}
