// Stand-in for the Cast framework RemoteMediaClient: the media player of the stand-in receiver.
// Its status follows the commands (load: loading, then after a moment playing or paused; play;
// pause; seek; stop: idle, cancelled), the position moves with real time while playing and the
// media ends (idle, finished) at its stream duration when one is given. Every change reaches the
// callbacks' OnStatusUpdated; progress listeners get the position at their period.
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using Android.Gms.Common.Apis;

namespace Android.Gms.Cast.Framework.Media
{
    public partial class RemoteMediaClient : Java.Lang.Object
    {
        readonly object gate = new object();
        readonly List<Callback> callbacks = new List<Callback>();
        readonly Dictionary<IProgressListener, Timer> progressListeners = new Dictionary<IProgressListener, Timer>();
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly Timer ticker;
        MediaInfo mediaInfo;
        int playerState = Cast.MediaStatus.PlayerStateIdle, idleReason;
        long positionMs, sinceMs;

        internal RemoteMediaClient()
        {
            // Status here changes only through this timer, the delayed load and local commands.
            // The Cast framework instead takes status from the receiver device.
            ticker = new Timer(_ => Tick(), null, 50, 50);
        }

        public MediaStatus MediaStatus { get { lock (gate) return mediaInfo == null ? null : new MediaStatus(mediaInfo, playerState, idleReason, mediaInfo.CustomData); } }

        public MediaInfo MediaInfo { get { lock (gate) return mediaInfo; } }

        public bool IsPlaying { get { lock (gate) return playerState == Cast.MediaStatus.PlayerStatePlaying; } }

        public long ApproximateStreamPosition { get { lock (gate) return Position(); } }

        public long StreamDuration { get { lock (gate) return mediaInfo?.StreamDuration ?? 0; } }

        public void RegisterCallback(Callback callback) { lock (gate) callbacks.Add(callback); }

        public void UnregisterCallback(Callback callback) { lock (gate) callbacks.Remove(callback); }

        public bool AddProgressListener(IProgressListener listener, long periodMs)
        {
            lock (gate)
                progressListeners[listener] = new Timer(_ =>
                {
                    long position, duration;
                    lock (gate)
                    {
                        if (mediaInfo == null)
                            return;
                        position = Position();
                        duration = mediaInfo.StreamDuration;
                    }
                    CastContext.Post(() => listener.OnProgressUpdated(position, duration));
                }, null, periodMs, periodMs);
            return true;
        }

        public void RemoveProgressListener(IProgressListener listener)
        {
            lock (gate)
                if (progressListeners.Remove(listener, out var timer))
                    timer.Dispose();
        }

        public PendingResult Load(MediaInfo info, MediaLoadOptions options)
        {
            lock (gate)
            {
                mediaInfo = info;
                Set(Cast.MediaStatus.PlayerStateLoading, Cast.MediaStatus.IdleReasonNone);
            }
            var pending = new PendingResult();
            // The receiver takes a moment to load the media before it plays (or waits paused).
            Task.Delay(100).ContinueWith(_ =>
            {
                lock (gate)
                {
                    if (mediaInfo != info || playerState != Cast.MediaStatus.PlayerStateLoading)
                        return;
                    positionMs = options.PlayPosition;
                    Set(options.Autoplay ? Cast.MediaStatus.PlayerStatePlaying : Cast.MediaStatus.PlayerStatePaused, Cast.MediaStatus.IdleReasonNone);
                    CastContext.Post(() => pending.SetResult(new MediaChannelResult(new Statuses(CastStatusCodes.Success))));
                }
            });
            return pending;
        }

        public PendingResult Play() => Command(Cast.MediaStatus.PlayerStatePlaying, Cast.MediaStatus.IdleReasonNone);

        public PendingResult Pause() => Command(Cast.MediaStatus.PlayerStatePaused, Cast.MediaStatus.IdleReasonNone);

        public PendingResult Stop() => Command(Cast.MediaStatus.PlayerStateIdle, Cast.MediaStatus.IdleReasonCanceled);

        public PendingResult Seek(long position)
        {
            lock (gate)
            {
                if (mediaInfo == null || playerState == Cast.MediaStatus.PlayerStateIdle)
                    return Answer(CastStatusCodes.InvalidRequest);
                positionMs = position;
                sinceMs = clock.ElapsedMilliseconds;
                Set(playerState, idleReason);
                return Answer(CastStatusCodes.Success);
            }
        }

        internal void Release()
        {
            ticker.Dispose();
            lock (gate)
            {
                foreach (var timer in progressListeners.Values)
                    timer.Dispose();
                progressListeners.Clear();
                mediaInfo = null;
            }
        }

        PendingResult Command(int state, int reason)
        {
            lock (gate)
            {
                if (mediaInfo == null || playerState == Cast.MediaStatus.PlayerStateIdle)
                    return Answer(CastStatusCodes.InvalidRequest);
                Set(state, reason);
                return Answer(CastStatusCodes.Success);
            }
        }

        void Tick()
        {
            lock (gate)
                if (playerState == Cast.MediaStatus.PlayerStatePlaying && mediaInfo.StreamDuration > 0 && Position() >= mediaInfo.StreamDuration)
                    Set(Cast.MediaStatus.PlayerStateIdle, Cast.MediaStatus.IdleReasonFinished);
        }

        long Position() => playerState == Cast.MediaStatus.PlayerStatePlaying ? positionMs + clock.ElapsedMilliseconds - sinceMs : positionMs;

        void Set(int state, int reason)
        {
            positionMs = Position();
            sinceMs = clock.ElapsedMilliseconds;
            playerState = state;
            idleReason = reason;
            var targets = callbacks.ToArray();
            CastContext.Post(() => { foreach (var callback in targets) callback.OnStatusUpdated(); });
        }

        static PendingResult Answer(int statusCode)
        {
            var pending = new PendingResult();
            CastContext.Post(() => pending.SetResult(new MediaChannelResult(new Statuses(statusCode))));
            return pending;
        }

        public abstract partial class Callback : Java.Lang.Object
        {
            public virtual void OnStatusUpdated() { }
            public virtual void OnMetadataUpdated() { }
            public virtual void OnQueueStatusUpdated() { }
            public virtual void OnPreloadStatusUpdated() { }
            public virtual void OnSendingRemoteMediaRequest() { }
            public virtual void OnAdBreakStatusUpdated() { }
        }

        public partial interface IProgressListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
        {
            void OnProgressUpdated(long progressMs, long durationMs);
        }

        public partial interface IMediaChannelResult : IResult
        {
        }

        sealed class MediaChannelResult : Java.Lang.Object, IMediaChannelResult
        {
            public MediaChannelResult(Statuses status) { Status = status; }

            public Statuses Status { get; }
        }
    }
}
