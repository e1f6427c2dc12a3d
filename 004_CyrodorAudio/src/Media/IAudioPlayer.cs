using System;
using System.Collections.Immutable;
using System.ComponentModel;
using JetBrains.Annotations;

namespace Cyrodor.Audio.Media
{
    /// <summary>
    /// Enum AudioErrorType.
    /// </summary>
    public enum AudioErrorType
    {

        /// <summary>
        /// Loading failed; ExoPlayerListener uses it for source errors that are not known to be
        /// permanent.
        /// </summary>
        LoadFailure,

        /// <summary>
        /// The content itself cannot be had, such as a bad HTTP response code or an unreadable
        /// format.
        /// </summary>
        DataUnavailable,


        /// <summary>
        /// Any non-source engine failure.
        /// </summary>
        Critical
    }

    /// <summary>
    /// Enum PlayableItemType.
    /// </summary>
    public enum PlayableItemType
    {

        Url,

        Local
    }


    /// <summary>
    /// Raises PropertyChanged for its state values and must be disposed to free the underlying
    /// engine.
    /// </summary>
    public interface IAudioPlayer : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Gets the buffer.
        /// </summary>
        /// <value>The buffer.</value>
        TimeSpan Buffer { get; }

        /// <summary>
        /// Gets the duration.
        /// </summary>
        /// <value>The duration.</value>
        TimeSpan CurrentDuration { get; }

        /// <summary>
        /// Gets the time.
        /// </summary>
        /// <value>The time.</value>
        TimeSpan CurrentTime { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is buffering.
        /// </summary>
        /// <value><c>true</c> if this instance is buffering; otherwise, <c>false</c>.</value>
        bool IsBuffering { get; }

        /// <summary>
        /// Gets the playlist.
        /// </summary>
        /// <value>The playlist.</value>
        [NotNull]
        ImmutableList<PlayableItem> Queue { get; }

        /// <summary>
        /// Maps to the engine repeat mode, which also turns off end-of-item reporting on automatic
        /// transitions.
        /// </summary>
        bool LoopEnabled { get; set; }

        /// <summary>
        /// Gets or sets the volume.
        /// </summary>
        /// <value>The volume.</value>
        float Volume { get; set; }

        /// <summary>
        /// Gets the system volume device (media player one).
        /// </summary>
        /// <value>The system volume value or master volume for windows platform.</value>
        float SystemVolume { get; }

        /// <summary>
        /// Occurs when [ended].
        /// </summary>
        [NotNull]
        event EventHandler<PlayableItem> Ended;

        /// <summary>
        /// Occurs when [error].
        /// </summary>
        [NotNull]
        event EventHandler<ErrorEvent> Error;

        /// <summary>
        /// Adds the playable item.
        /// </summary>
        /// <param name="playableItem">The playable item.</param>
        void Add(PlayableItem playableItem);

        /// <summary>
        /// Clears the playlist.
        /// </summary>
        void ClearQueue();

        /// <summary>
        /// Pauses this playable item.
        /// </summary>
        void Pause();

        /// <summary>
        /// Plays this playable item.
        /// </summary>
        void Play();

        /// <summary>
        /// Removes the specified playable item.
        /// </summary>
        /// <param name="item">The playable item.</param>
        bool Remove(PlayableItem item);

        /// <summary>
        /// Seek the player to a specified position.
        /// </summary>
        /// <param name="seekPosition">The seek position.</param>
        void SeekTo(TimeSpan seekPosition);

        /// <summary>
        /// Skips this playable item.
        /// </summary>
        void Skip();

        /// <summary>
        /// Stops this playable item.
        /// </summary>
        void Stop();
    }
}
