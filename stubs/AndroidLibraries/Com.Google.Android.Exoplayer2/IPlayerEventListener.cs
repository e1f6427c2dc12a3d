// Stand-in for ExoPlayer 2.1x Player.EventListener (Com.Google.Android.Exoplayer2.IPlayerEventListener).
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Trackselection;

namespace Com.Google.Android.Exoplayer2
{
    public partial interface IPlayerEventListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        void OnIsPlayingChanged(bool isPlaying);
        void OnLoadingChanged(bool isLoading);
        void OnPlaybackParametersChanged(PlaybackParameters playbackParameters);
        void OnPlaybackSuppressionReasonChanged(int playbackSuppressionReason);
        void OnPlayerError(ExoPlaybackException error);
        void OnPlayerStateChanged(bool playWhenReady, int playbackState);
        void OnPositionDiscontinuity(int reason);
        void OnRepeatModeChanged(int repeatMode);
        void OnSeekProcessed();
        void OnShuffleModeEnabledChanged(bool shuffleModeEnabled);
        void OnTimelineChanged(Timeline timeline, int reason);
        void OnTracksChanged(TrackGroupArray trackGroups, TrackSelectionArray trackSelections);
    }
}
