/*
 * An ExoPlayer media source that stands for media with nothing to play. When prepared, it passes
 * the caller a one-period timeline built once in the constructor. Every period request returns the
 * same shared period object, which reports itself prepared at once with no track groups and never
 * loads or buffers. Listener registration, enable, disable and release calls are accepted and do
 * nothing.
 */
using Android.OS;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Offline;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.Upstream;
using Java.Interop;
using Java.Lang;
using System.Collections.Generic;
using ISampleStream = Com.Google.Android.Exoplayer2.Source.ISampleStream;

namespace Cyrodor.Video
{
    public class EmptyMediaSource : Object, IMediaSource
    {
        /// <summary>
        /// One period instance is handed out by every CreatePeriod call, so ReleasePeriod has
        /// nothing to free.
        /// </summary>
        private readonly IMediaPeriod emptyPeriod = new EmptyMediaPeriod();
        /// <summary>
        /// Built once and passed to every caller of PrepareSource, so all callers see the same
        /// timeline object.
        /// </summary>
        private readonly Timeline timeLine = new SinglePeriodTimeline(1, false, false, false);

        /// <summary>
        /// Never assigned, so it stays null.
        /// </summary>
        public Object Tag { get; }

        public void AddEventListener(Handler handler, IMediaSourceEventListener eventListener)
        {
        }

        public void Disable(IMediaSourceMediaSourceCaller caller)
        {
        }

        public void Enable(IMediaSourceMediaSourceCaller caller)
        {
        }

        /// <summary>
        /// The period id, allocator and start position are ignored because the shared empty period
        /// needs none of them.
        /// </summary>
        [Export("createPeriod")]
        public IMediaPeriod CreatePeriod(MediaSourceMediaPeriodId id, IAllocator allocator, long startPositionUs)
        {
            return emptyPeriod;
        }

        public void MaybeThrowSourceInfoRefreshError()
        {
        }

        [Export("onSourceInfoRefreshed")]
        public void OnSourceInfoRefreshed(long durationUs, bool isSeekable)
        {
        }

        public void PrepareSource(IMediaSourceMediaSourceCaller caller, ITransferListener mediaTransferListener)
        {
            // The timeline reaches the caller only through this call, made synchronously during
            // preparation; a null caller would throw here.
            caller.OnSourceInfoRefreshed(this, timeLine);
        }

        public void ReleasePeriod(IMediaPeriod p0)
        {
        }

        public void ReleaseSource(IMediaSourceMediaSourceCaller caller)
        {
        }

        public void RemoveEventListener(IMediaSourceEventListener eventListener)
        {
        }

        /// <summary>
        /// A period with an empty TrackGroupArray, zero buffered and next-load positions, and no
        /// loading, so the player finds no streams to read from it.
        /// </summary>
        class EmptyMediaPeriod : Object, IMediaPeriod
        {
            public IList<StreamKey> GetStreamKeys(IList<ITrackSelection> trackSelections)
            {
                return null;
            }

            public TrackGroupArray TrackGroups { get; } = new TrackGroupArray();

            public long BufferedPositionUs => 0;

            public bool IsLoading => false;

            public long NextLoadPositionUs => 0;

            public bool ContinueLoading(long positionUs)
            {
                return false;
            }

            public void DiscardBuffer(long positionUs, bool toKeyframe)
            {
            }

            public void DiscardBuffer(long positionUs)
            {
            }

            public long GetAdjustedSeekPositionUs(long positionUs, SeekParameters seekParameters)
            {
                return positionUs;
            }

            public void MaybeThrowPrepareError()
            {
            }

            public void Prepare(IMediaPeriodCallback mediaPeriodCallback, long position)
            {
                // Preparation completes at once, within this call, and a null callback is
                // tolerated.
                mediaPeriodCallback?.OnPrepared(this);
            }

            public long ReadDiscontinuity()
            {
                // C.TimeUnset tells the player there is no discontinuity to report.
                return C.TimeUnset;
            }

            public void ReevaluateBuffer(long positionUs)
            {
            }

            public long SeekToUs(long positionUs)
            {
                // With no samples to align to, any seek lands exactly on the requested position.
                return positionUs;
            }

            public long SelectTracks(ITrackSelection[] selections, bool[] mayRetainStreamFlags, ISampleStream[] streams, bool[] streamResetFlags, long positionUs)
            {
                // No streams are created, and the requested position is returned unchanged.
                return positionUs;
            }
        }
    }
}
