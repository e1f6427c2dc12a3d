/*
 * Wraps one SimpleExoPlayer, built from the context, with this object registered as its own
 * listener. Prepare turns a URI into a progressive media source for that player. The listener
 * forwards only play-when-ready and playback-state changes to StateChanged subscribers. Callers
 * drive playback through the exposed SimpleExoPlayer property, and Dispose unregisters the
 * listener and releases the player.
 */
using System;
using Android.Content;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Trackselection;
using Com.Google.Android.Exoplayer2.Upstream;

namespace Cyrodor.Video
{
    /// <summary>
    /// The ExoPlayer behind a VideoPlayer. Plays media from a URI and reports each change of
    /// play-when-ready or playback state through StateChanged, on ExoPlayer's event thread.
    /// </summary>
    public class ExoVideoPlayer : Java.Lang.Object, IPlayerEventListener
    {
        private readonly Context context;

        public ExoVideoPlayer(Context context)
        {
            this.context = context;
            SimpleExoPlayer = new SimpleExoPlayer.Builder(context).Build();
            SimpleExoPlayer.AddListener(this);
        }

        public event Action<bool, int> StateChanged;

        public SimpleExoPlayer SimpleExoPlayer { get; }

        public void Prepare(Android.Net.Uri uri)
        {
            // The second argument is the user agent for HTTP requests, and a new factory is made
            // on every Prepare call.
            var dataSourceFactory = new DefaultDataSourceFactory(context, "Cyrodor.Video");
            // ProgressiveMediaSource suits single-file media, and each call hands the player a new
            // source in place of the last one.
            SimpleExoPlayer.Prepare(new ProgressiveMediaSource.Factory(dataSourceFactory).CreateMediaSource(uri));
        }

        public void OnPlayerStateChanged(bool playWhenReady, int playbackState)
        {
            StateChanged?.Invoke(playWhenReady, playbackState);
        }

        /// <summary>
        /// Only state changes reach callers; the remaining Player.EventListener callbacks do
        /// nothing.
        /// </summary>
        public void OnIsPlayingChanged(bool isPlaying) { }
        public void OnLoadingChanged(bool isLoading) { }
        public void OnPlaybackParametersChanged(PlaybackParameters playbackParameters) { }
        public void OnPlaybackSuppressionReasonChanged(int playbackSuppressionReason) { }
        public void OnPlayerError(ExoPlaybackException error) { }
        public void OnPositionDiscontinuity(int reason) { }
        public void OnRepeatModeChanged(int repeatMode) { }
        public void OnSeekProcessed() { }
        public void OnShuffleModeEnabledChanged(bool shuffleModeEnabled) { }
        public void OnTimelineChanged(Timeline timeline, int reason) { }
        public void OnTracksChanged(TrackGroupArray trackGroups, TrackSelectionArray trackSelections) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The listener is removed before Release, and after this the SimpleExoPlayer
                // property holds a released player.
                SimpleExoPlayer.RemoveListener(this);
                SimpleExoPlayer.Release();
            }
            base.Dispose(disposing);
        }
    }
}
