/*
 * Plays a queue of items one at a time on an ExoPlayer engine and reports buffering, position,
 * item ends and errors through events. Queue and current are changed only under queueLock, and the
 * queue is an immutable list replaced on each change, so readers of Queue get a snapshot.
 * PrepareHead loads the queue's head into the engine and Advance drops the loaded item and loads
 * the next, while the engine listener's track-end and error callbacks drive Ended and Error. Play
 * must be called to start an added queue; events are raised after the lock is released.
 */
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Media;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Upstream;
using Cyrodor.Audio.LogChannel;
using Cyrodor.UI.App;
using Cyrodor.UI.Logging;

namespace Cyrodor.Audio.Media
{
    /// <summary>
    /// Plays the queue one item at a time on an ExoPlayer: the head of the queue is the item
    /// loaded in the engine. When it ends it leaves the queue, Ended is raised with it and the next
    /// item starts; an engine error raises Error with the item whose URL failed (the current item
    /// when the URL is unknown).
    /// </summary>
    public class AudioPlayerAndroid : IAudioPlayer
    {
        private readonly AndroidApplicationContext applicationContext;
        private readonly SimpleExoPlayer player;
        /// <summary>
        /// Forwards the engine's buffering, error and track-end callbacks to the handlers wired in
        /// the constructor; Dispose unhooks and disposes it.
        /// </summary>
        private readonly ExoPlayerListener listener = new ExoPlayerListener();
        private readonly ProgressiveMediaSource.Factory mediaSourceFactory;
        private readonly object queueLock = new object();
        private readonly System.Threading.Timer positionTimer;
        private ImmutableList<PlayableItem> queue = ImmutableList<PlayableItem>.Empty;
        /// <summary>
        /// The item prepared in the engine, null while none is.
        /// </summary>
        private PlayableItem current;
        /// <summary>
        /// Backing field so IsBuffering raises PropertyChanged only on a real change.
        /// </summary>
        private bool isBuffering;

        public AudioPlayerAndroid(AndroidApplicationContext applicationContext)
        {
            this.applicationContext = applicationContext ?? throw new ArgumentNullException(nameof(applicationContext));
            player = new SimpleExoPlayer.Builder(applicationContext).Build();
            mediaSourceFactory = new ProgressiveMediaSource.Factory(new DefaultDataSourceFactory(applicationContext, "Cyrodor.Audio"));

            listener.BufferingStateChanged += buffering => IsBuffering = buffering;
            listener.PlayerError += OnPlayerError;
            listener.TrackEnded += OnTrackEnded;
            player.AddListener(listener);
            // ExoPlayer tells no position changes, so CurrentTime is raised each second.
            positionTimer = new System.Threading.Timer(_ => OnPropertyChanged(nameof(CurrentTime)), null, 1000, 1000);
        }

        /// <summary>
        /// The events start with an empty handler, so they can be raised without a null check.
        /// </summary>
        public event EventHandler<PlayableItem> Ended = (_, _) => { };

        public event EventHandler<ErrorEvent> Error = (_, _) => { };

        public event PropertyChangedEventHandler PropertyChanged = (_, _) => { };

        /// <summary>
        /// A negative buffered position is clamped to zero.
        /// </summary>
        public TimeSpan Buffer => TimeSpan.FromMilliseconds(Math.Max(0, player.BufferedPosition));

        /// <summary>
        /// An unknown duration (TimeUnset), as before an item is prepared, reads as zero.
        /// </summary>
        public TimeSpan CurrentDuration => player.Duration == C.TimeUnset ? TimeSpan.Zero : TimeSpan.FromMilliseconds(player.Duration);

        public TimeSpan CurrentTime => TimeSpan.FromMilliseconds(player.CurrentPosition);

        public bool IsBuffering
        {
            get => isBuffering;
            private set
            {
                if (isBuffering == value)
                    return;
                isBuffering = value;
                OnPropertyChanged();
            }
        }

        public ImmutableList<PlayableItem> Queue => queue;

        public bool LoopEnabled
        {
            get => player.RepeatMode != Player.RepeatModeOff;
            set
            {
                // RepeatModeOne repeats the loaded item; turning looping off returns to plain
                // playback.
                player.RepeatMode = value ? Player.RepeatModeOne : Player.RepeatModeOff;
                OnPropertyChanged();
            }
        }

        public float Volume
        {
            get => player.Volume;
            set
            {
                player.Volume = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The media stream's volume as a share of its maximum, 0 to 1.
        /// </summary>
        public float SystemVolume
        {
            get
            {
                var audioManager = applicationContext.Application.GetSystemService(Context.AudioService) as AudioManager;
                // Example: a music stream at 5 of a maximum 15 gives 0.333; without an
                // AudioManager the share is taken as 1.
                return audioManager == null ? 1f : audioManager.GetStreamVolume(Stream.Music) / (float)audioManager.GetStreamMaxVolume(Stream.Music);
            }
        }

        /// <summary>
        /// Only queues the item; nothing is loaded until Play or an Advance reaches it.
        /// </summary>
        public void Add(PlayableItem playableItem)
        {
            lock (queueLock)
                queue = queue.Add(playableItem);
            OnPropertyChanged(nameof(Queue));
        }

        public void ClearQueue()
        {
            lock (queueLock)
            {
                queue = ImmutableList<PlayableItem>.Empty;
                current = null;
                // The engine is stopped inside the lock so no track-end callback can see the
                // cleared current with a stale engine state.
                player.Stop();
            }
            OnPropertyChanged(nameof(Queue));
        }

        public void Pause()
        {
            player.PlayWhenReady = false;
        }

        public void Play()
        {
            lock (queueLock)
            {
                // Loads the head only when nothing is loaded; with a paused item loaded, Play just
                // resumes it. An empty queue leaves playback off.
                if (current == null && !PrepareHead())
                    return;
            }
            player.PlayWhenReady = true;
        }

        public bool Remove(PlayableItem item)
        {
            lock (queueLock)
            {
                if (!queue.Contains(item))
                    return false;
                // Removing the loaded item unloads it and loads the next, with the engine's play
                // state unchanged.
                if (item == current)
                    Advance();
                else
                    queue = queue.Remove(item);
            }
            OnPropertyChanged(nameof(Queue));
            return true;
        }

        public void SeekTo(TimeSpan seekPosition)
        {
            player.SeekTo((long)seekPosition.TotalMilliseconds);
        }

        /// <summary>
        /// Drops the current item without raising Ended and goes on with the next one.
        /// </summary>
        public void Skip()
        {
            lock (queueLock)
            {
                if (queue.IsEmpty)
                    return;
                // With nothing loaded the engine needs no change, so the head is just dropped.
                if (current == null)
                    queue = queue.RemoveAt(0);
                else
                    Advance();
            }
            OnPropertyChanged(nameof(Queue));
        }

        /// <summary>
        /// Stops the engine and unloads the item; the queue stays and Play starts its head again.
        /// </summary>
        public void Stop()
        {
            lock (queueLock)
            {
                player.PlayWhenReady = false;
                player.Stop();
                current = null;
            }
        }

        public void Dispose()
        {
            // The timer goes first so no CurrentTime notification reads the engine after Release.
            positionTimer.Dispose();
            player.RemoveListener(listener);
            player.Release();
            listener.Dispose();
        }

        /// <summary>
        /// Removes the current item and prepares the next one, if any; the play state carries over.
        /// </summary>
        private void Advance()
        {
            // Precondition: called under queueLock with current set, which is the queue's head.
            queue = queue.Remove(current);
            current = null;
            if (!PrepareHead())
                player.Stop();
        }

        private void OnPlayerError(ExoPlayerError error)
        {
            PlayableItem item;
            lock (queueLock)
                item = queue.FirstOrDefault(i => i.Url == error.Url) ?? current;

            // Raised outside the lock so handlers do not run while holding it.
            Error(this, new ErrorEvent
            {
                CurrentPosition = CurrentTime,
                Item = item,
                Message = error.Message,
                Type = error.ErrorType
            });
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnTrackEnded(bool endOfPlayback)
        {
            PlayableItem ended;
            lock (queueLock)
            {
                ended = current;
                // A callback after Stop or ClearQueue finds nothing loaded and raises no Ended.
                if (ended == null)
                    return;
                Advance();
            }
            Logs.Info(() => "AudioPlayerAndroid-Ended:" + ended.Id, AudioChannel.AUDIO_CHANNEL);
            OnPropertyChanged(nameof(Queue));
            Ended(this, ended);
        }

        private bool PrepareHead()
        {
            // Returns false and leaves current null when the queue is empty.
            if (queue.IsEmpty)
                return false;

            current = queue[0];
            player.Prepare(mediaSourceFactory.CreateMediaSource(global::Android.Net.Uri.Parse(current.Url)));
            // A positive Offset starts the item partway in; an offset of 1 min 30 s seeks to 90000
            // ms.
            if (current.Offset > TimeSpan.Zero)
                player.SeekTo((long)current.Offset.TotalMilliseconds);
            return true;
        }
    }
}
