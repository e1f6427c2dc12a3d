using System;
using Cyrodor.Audio.Media;
using Cyrodor.Audio.Session;

namespace Cyrodor.Audio.Session
{
    /// <summary>
    /// Audio focus states.
    /// </summary>
    public enum AudioFocusState
    {
        /// <summary>
        /// Gain focus.
        /// </summary>
        Gain,

        /// <summary>
        /// Gain transient.
        /// </summary>
        GainTransient,

        /// <summary>
        /// Loss focus
        /// </summary>
        Loss,

        /// <summary>
        /// Loss transient.
        /// </summary>
        LossTransient,

        /// <summary>
        /// Loss transient can duck.
        /// </summary>
        LossTransientCanDuck
    }

    /// <summary>
    /// Events arrive for gains and losses after a successful RequestFocus until ReleaseFocus or
    /// Dispose.
    /// </summary>
    public interface IAudioFocusManager : IDisposable
    {
        /// <summary>
        /// Occurs when [audio focus changed].
        /// </summary>
        event Action<AudioFocusState> AudioFocusChanged;

        void ReleaseFocus();

        /// <summary>
        /// Returns false when focus is refused, in which case playback should not start.
        /// </summary>
        bool RequestFocus();
    }
}
