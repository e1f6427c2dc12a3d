// Stand-in for Android.Media.AudioManager: audio focus and stream volumes. The device decides
// whether focus is granted (FocusGrantable, false e.g. during a phone call) and another app can
// take focus away (DispatchFocusChange), which reaches the listener of the current holder.
using System.Collections.Generic;

namespace Android.Media
{
    public partial class AudioManager : Java.Lang.Object
    {
        public const string ActionAudioBecomingNoisy = "android.media.AUDIO_BECOMING_NOISY";

        readonly Dictionary<Stream, int> volumes = new Dictionary<Stream, int>();

        public bool FocusGrantable { get; set; } = true;

        /// <summary>The listener of the app holding focus, null when nobody holds it.</summary>
        public IOnAudioFocusChangeListener FocusHolder { get; private set; }

        public AudioFocusRequest RequestAudioFocus(AudioFocusRequestClass focusRequest) =>
            Request(focusRequest.OnAudioFocusChangeListener);

        public AudioFocusRequest RequestAudioFocus(IOnAudioFocusChangeListener listener, Stream streamType, AudioFocus durationHint) =>
            Request(listener);

        public AudioFocusRequest AbandonAudioFocusRequest(AudioFocusRequestClass focusRequest) =>
            AbandonAudioFocus(focusRequest.OnAudioFocusChangeListener);

        public AudioFocusRequest AbandonAudioFocus(IOnAudioFocusChangeListener listener)
        {
            if (FocusHolder == listener)
                FocusHolder = null;
            return AudioFocusRequest.Granted;
        }

        /// <summary>Another app or the system changes the focus of the current holder.</summary>
        public void DispatchFocusChange(AudioFocus focusChange)
        {
            var holder = FocusHolder;
            if (focusChange == AudioFocus.Loss)
                FocusHolder = null;
            holder?.OnAudioFocusChange(focusChange);
        }

        public int GetStreamVolume(Stream streamType) => volumes.TryGetValue(streamType, out var volume) ? volume : GetStreamMaxVolume(streamType) / 2;

        public int GetStreamMaxVolume(Stream streamType) => streamType == Stream.Music ? 15 : 7;

        public void SetStreamVolume(Stream streamType, int index, int flags) => volumes[streamType] = index;

        AudioFocusRequest Request(IOnAudioFocusChangeListener listener)
        {
            if (!FocusGrantable)
                return AudioFocusRequest.Failed;
            var previous = FocusHolder;
            FocusHolder = listener;
            if (previous != null && previous != listener)
                previous.OnAudioFocusChange(AudioFocus.Loss);
            return AudioFocusRequest.Granted;
        }

        public interface IOnAudioFocusChangeListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {
            void OnAudioFocusChange(AudioFocus focusChange);
        }
    }
}
