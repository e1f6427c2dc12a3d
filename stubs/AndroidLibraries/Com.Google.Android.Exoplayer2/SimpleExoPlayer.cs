// Stand-in for ExoPlayer 2.1x SimpleExoPlayer (and its Builder). A plain player: Prepare reads the
// source through its data source (buffering), takes the duration from a WAV (RIFF PCM) header or
// an MP4's mvhd box and becomes ready; while ready and PlayWhenReady the position moves with real
// time, and at the end the item repeats (repeat modes) or the player ends; a seek from the end
// makes it ready again. Load failures go to OnPlayerError as
// source errors. As on Android, listeners are called one after another on one event thread,
// never on the caller's thread.
using System;
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.Upstream;

namespace Com.Google.Android.Exoplayer2
{
    public partial class SimpleExoPlayer : Java.Lang.Object
    {
        readonly object gate = new object();
        readonly List<IPlayerEventListener> listeners = new List<IPlayerEventListener>();
        readonly BlockingCollection<Action> events = new BlockingCollection<Action>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly Timer ticker;
        int generation;
        long positionMs, durationMs = C.TimeUnset, lastTickMs;
        int state = ExoPlayer.StateIdle, repeatMode;
        bool playWhenReady;

        SimpleExoPlayer()
        {
            // Listeners run on this background thread; the library calls them on the application
            // thread the player was built on.
            new Thread(() => { foreach (var e in events.GetConsumingEnumerable()) e(); }) { IsBackground = true, Name = "ExoPlayer events" }.Start();
            ticker = new Timer(_ => { lock (gate) Advance(); }, null, 10, 10);
        }

        public int PlaybackState { get { lock (gate) return state; } }

        public long Duration { get { lock (gate) return durationMs; } }

        /// <summary>
        /// Jumps from 0 to the full duration once ready, unlike the library, which reports how far
        /// loading has actually got.
        /// </summary>
        public long BufferedPosition { get { lock (gate) return state == ExoPlayer.StateReady || state == ExoPlayer.StateEnded ? durationMs : 0; } }

        public long CurrentPosition { get { lock (gate) { Advance(); return positionMs; } } }

        /// <summary>
        /// Stored only, since nothing is ever played aloud, whereas the library applies the volume
        /// to its audio output.
        /// </summary>
        public float Volume { get; set; } = 1f;

        public bool PlayWhenReady
        {
            get { lock (gate) return playWhenReady; }
            set
            {
                lock (gate)
                {
                    Advance();
                    if (playWhenReady == value)
                        return;
                    playWhenReady = value;
                    Post(l => l.OnPlayerStateChanged(value, state));
                }
            }
        }

        public int RepeatMode
        {
            get { lock (gate) return repeatMode; }
            set
            {
                lock (gate)
                {
                    repeatMode = value;
                    Post(l => l.OnRepeatModeChanged(value));
                }
            }
        }

        public void AddListener(IPlayerEventListener listener) { lock (gate) listeners.Add(listener); }

        public void RemoveListener(IPlayerEventListener listener) { lock (gate) listeners.Remove(listener); }

        public void Prepare(IMediaSource mediaSource)
        {
            int loading;
            lock (gate)
            {
                loading = ++generation;
                positionMs = 0;
                durationMs = C.TimeUnset;
                SetState(ExoPlayer.StateBuffering);
                Post(l => l.OnLoadingChanged(true));
            }
            // Only ProgressiveMediaSource is handled; the library prepares any kind of media
            // source.
            Task.Run(() => Load((ProgressiveMediaSource)mediaSource, loading));
        }

        public void SeekTo(long position)
        {
            lock (gate)
            {
                Advance();
                positionMs = durationMs > 0 ? Math.Clamp(position, 0, durationMs) : Math.Max(0, position);
                if (state == ExoPlayer.StateEnded && positionMs < durationMs)
                    SetState(ExoPlayer.StateReady);
                Post(l => l.OnPositionDiscontinuity(Player.DiscontinuityReasonSeek));
                Post(l => l.OnSeekProcessed());
            }
        }

        public void Stop()
        {
            lock (gate)
            {
                generation++;
                SetState(ExoPlayer.StateIdle);
            }
        }

        public void Release()
        {
            Stop();
            ticker.Dispose();
            lock (gate) listeners.Clear();
            events.CompleteAdding();
        }

        void Load(ProgressiveMediaSource source, int loading)
        {
            var dataSpec = new DataSpec(source.Uri);
            var dataSource = source.DataSourceFactory.CreateDataSource();
            try
            {
                // The whole stream is read into memory before the player turns ready; the library
                // streams and buffers as it plays.
                var content = new MemoryStream();
                dataSource.Open(dataSpec);
                var buffer = new byte[8192];
                for (int read; (read = dataSource.Read(buffer, 0, buffer.Length)) > 0;)
                    content.Write(buffer, 0, read);
                var data = content.ToArray();
                // Only WAV and MP4 durations are read here; other formats fail with
                // UnrecognizedInputFormatException, where the library has extractors for MP3, Ogg
                // and more.
                var duration = WavDurationMs(data) ?? Mp4DurationMs(data) ?? throw new UnrecognizedInputFormatException("None of the available extractors could read the stream.", source.Uri);
                lock (gate)
                {
                    if (loading != generation)
                        return;
                    durationMs = duration;
                    Post(l => l.OnTimelineChanged(new SinglePeriodTimeline(duration * 1000, true, false, false), Player.TimelineChangeReasonPrepared));
                    Post(l => l.OnTracksChanged(new TrackGroupArray(), new TrackSelectionArray()));
                    Post(l => l.OnLoadingChanged(false));
                    lastTickMs = clock.ElapsedMilliseconds;
                    SetState(ExoPlayer.StateReady);
                }
            }
            catch (Java.IO.IOException e)
            {
                lock (gate)
                {
                    if (loading != generation)
                        return;
                    SetState(ExoPlayer.StateIdle);
                    Post(l => l.OnPlayerError(ExoPlaybackException.CreateForSource(e)));
                }
            }
            finally
            {
                dataSource.Close();
            }
        }

        /// <summary>Moves the position on by the time played since the last call.</summary>
        void Advance()
        {
            var now = clock.ElapsedMilliseconds;
            var elapsed = now - lastTickMs;
            lastTickMs = now;
            if (state != ExoPlayer.StateReady || !playWhenReady)
                return;
            positionMs += elapsed;
            if (positionMs < durationMs)
                return;
            if (repeatMode != Player.RepeatModeOff)
            {
                positionMs = durationMs > 0 ? positionMs % durationMs : 0;
                Post(l => l.OnPositionDiscontinuity(Player.DiscontinuityReasonAutoTransition));
            }
            else
            {
                positionMs = durationMs;
                SetState(ExoPlayer.StateEnded);
            }
        }

        void SetState(int newState)
        {
            if (state == newState)
                return;
            var wasPlaying = state == ExoPlayer.StateReady && playWhenReady;
            state = newState;
            var pwr = playWhenReady;
            Post(l => l.OnPlayerStateChanged(pwr, newState));
            if (wasPlaying != (newState == ExoPlayer.StateReady && pwr))
                Post(l => l.OnIsPlayingChanged(!wasPlaying));
        }

        void Post(Action<IPlayerEventListener> callback)
        {
            var targets = listeners.ToArray();
            if (!events.IsAddingCompleted)
                events.Add(() => { foreach (var l in targets) callback(l); });
        }

        static long? WavDurationMs(byte[] data)
        {
            if (data.Length < 12 || System.Text.Encoding.ASCII.GetString(data, 0, 4) != "RIFF" || System.Text.Encoding.ASCII.GetString(data, 8, 4) != "WAVE")
                return null;
            long byteRate = 0;
            for (var at = 12; at + 8 <= data.Length;)
            {
                var id = System.Text.Encoding.ASCII.GetString(data, at, 4);
                var size = BitConverter.ToInt32(data, at + 4);
                if (id == "fmt " && at + 20 <= data.Length)
                    byteRate = BitConverter.ToInt32(data, at + 16);
                else if (id == "data" && byteRate > 0)
                    return size * 1000L / byteRate;
                at += 8 + size + (size & 1);
            }
            return null;
        }

        /// <summary>The duration in an ISO media file's movie header (moov/mvhd), version 0 or 1.</summary>
        static long? Mp4DurationMs(byte[] data)
        {
            for (int at = 0, end = data.Length; at + 8 <= end;)
            {
                var size = (int)BinaryPrimitives.ReadUInt32BigEndian(data.AsSpan(at));
                var type = System.Text.Encoding.ASCII.GetString(data, at + 4, 4);
                if (size < 8 || at + size > end)
                    return null;
                if (type == "moov")
                {
                    (at, end) = (at + 8, at + size);
                    continue;
                }
                if (type == "mvhd" && size >= 32)
                {
                    var v1 = data[at + 8] == 1;
                    var timescale = BinaryPrimitives.ReadUInt32BigEndian(data.AsSpan(at + (v1 ? 28 : 20)));
                    var duration = v1 ? (long)BinaryPrimitives.ReadUInt64BigEndian(data.AsSpan(at + 32)) : BinaryPrimitives.ReadUInt32BigEndian(data.AsSpan(at + 24));
                    return timescale > 0 ? duration * 1000 / timescale : null;
                }
                at += size;
            }
            return null;
        }

        public partial class Builder : Java.Lang.Object
        {
            public Builder(global::Android.Content.Context context) { }

            public SimpleExoPlayer Build() => new SimpleExoPlayer();
        }
    }
}
