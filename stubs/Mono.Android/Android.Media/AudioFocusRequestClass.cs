// Stand-in for Android.Media.AudioFocusRequestClass (android.media.AudioFocusRequest) and its
// Builder: the focus gain asked for, the attributes and the listener that gets focus changes.
namespace Android.Media
{
    public partial class AudioFocusRequestClass : Java.Lang.Object
    {
        public AudioFocus FocusGain { get; private set; }
        public AudioAttributes AudioAttributes { get; private set; }
        public AudioManager.IOnAudioFocusChangeListener OnAudioFocusChangeListener { get; private set; }

        public partial class Builder : Java.Lang.Object
        {
            readonly AudioFocusRequestClass request = new AudioFocusRequestClass();

            public Builder(AudioFocus focusGain)
            {
                request.FocusGain = focusGain;
            }

            public Builder SetAudioAttributes(AudioAttributes attributes)
            {
                request.AudioAttributes = attributes;
                return this;
            }

            public Builder SetOnAudioFocusChangeListener(AudioManager.IOnAudioFocusChangeListener listener)
            {
                request.OnAudioFocusChangeListener = listener;
                return this;
            }

            /// <summary>
            /// Returns the same object every time and checks nothing, whereas Android builds a new
            /// request.
            /// </summary>
            public AudioFocusRequestClass Build() => request;
        }
    }
}
