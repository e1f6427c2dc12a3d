/*
 * Turns ExoPlayer's player callbacks into plain .NET events for the rest of the audio layer. State
 * changes raise BufferingStateChanged, and the ended state also raises TrackEnded(true). Automatic
 * moves to the next item raise TrackEnded(false) unless a repeat mode is set. Timeline changes
 * pass their reason code on, and playback exceptions become an ExoPlayerError raised through
 * PlayerError. The only shared state is the looping flag, so OnRepeatModeChanged must run before
 * an automatic transition for that transition to be judged correctly.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Runtime;
using Android.Views;
using Com.Google.Android.Exoplayer2;
using Com.Google.Android.Exoplayer2.Source;
using Com.Google.Android.Exoplayer2.Upstream;
using JetBrains.Annotations;
using Cyrodor.Audio.LogChannel;
using Cyrodor.Audio.Media;
using Cyrodor.UI.Logging;

namespace Cyrodor.Audio.Media
{
    internal class ExoPlayerListener : Java.Lang.Object, IPlayerEventListener
    {
        /// <summary>
        /// Each event starts with an empty handler, so the callbacks can invoke it without a null
        /// check.
        /// </summary>
        [NotNull] public event Action<bool> BufferingStateChanged = _ => { };

        [NotNull] public event Action<ExoPlayerError> PlayerError = _ => { };

        [NotNull] public event Action<int> TimelineChanged = _ => { };

        [NotNull] public event Action<bool> TrackEnded = _ => { };

        /// <summary>
        /// False until the player reports a repeat mode; any mode other than off counts as looping.
        /// </summary>
        private bool isLooping;

        protected override void Dispose(bool disposing)
        {
            // Replaces the buffering and timeline handlers with empty ones, which drops their
            // subscribers so later callbacks on these two events reach no one.
            BufferingStateChanged = _ => { };
            TimelineChanged = _ => { };

            base.Dispose(disposing);
        }

        /// <summary>
        /// Used only to make state numbers readable in log lines; any value outside the four known
        /// states is logged as "UnknownState".
        /// </summary>
        private static string GetStateName(int state)
        {
            switch (state)
            {
                case ExoPlayer.StateBuffering:
                    return nameof(ExoPlayer.StateBuffering);
                case ExoPlayer.StateIdle:
                    return nameof(ExoPlayer.StateIdle);
                case ExoPlayer.StateReady:
                    return nameof(ExoPlayer.StateReady);
                case ExoPlayer.StateEnded:
                    return nameof(ExoPlayer.StateEnded);
                default:
                    return "UnknownState";
            }
        }

        void IPlayerEventListener.OnIsPlayingChanged(bool isPlaying)
        {


        }

        void IPlayerEventListener.OnLoadingChanged(bool isLoading)
        {
            Logs.Info(() => "ExoPlayerListener-OnLoadingChanged:" + isLoading, AudioChannel.AUDIO_CHANNEL);
        }

        void IPlayerEventListener.OnPlaybackParametersChanged(PlaybackParameters playbackParams)
        {

        }

        void IPlayerEventListener.OnPlaybackSuppressionReasonChanged(int playbackSuppressionReason)
        {

        }

        void IPlayerEventListener.OnPlayerError(ExoPlaybackException playbackException)
        {
            Logs.Error(() => "ExoPlayerListener-OnPlayerError:" + playbackException.Message, AudioChannel.AUDIO_CHANNEL);

            var error = new ExoPlayerError
            {
                Message = playbackException.Message
            };

            // Source errors are split by cause. An invalid HTTP response code counts as data
            // unavailable, other HTTP data source failures count as load failures and carry the
            // requested URI, and an unrecognized input format carries its URI and is marked
            // unavailable. Every other exception type is critical and has no URL.
            if (playbackException.Type == ExoPlaybackException.TypeSource)
            {
                error.ErrorType = playbackException.SourceException is HttpDataSourceInvalidResponseCodeException ? AudioErrorType.DataUnavailable : AudioErrorType.LoadFailure;

                if (playbackException.SourceException is HttpDataSourceHttpDataSourceException dsException)
                {
                    error.Url = dsException.DataSpec.Uri.ToString();
                }
                else if (playbackException.SourceException is UnrecognizedInputFormatException unrecognizedFormat)
                {
                    error.Url = unrecognizedFormat.Uri.ToString();
                    error.ErrorType = AudioErrorType.DataUnavailable;
                }
            }
            else
            {
                error.ErrorType = AudioErrorType.Critical;
            }

            PlayerError(error);
        }

        void IPlayerEventListener.OnPlayerStateChanged(bool playWhenReady, int state)
        {
            Logs.Info(() => $"ExoPlayerListener-OnPlayerStateChanged {playWhenReady}, {GetStateName(state)}", AudioChannel.AUDIO_CHANNEL);

            // Raised on every state change, so leaving the buffering state reports false; for
            // example, Buffering then Ready raises true and then false over two callbacks.
            BufferingStateChanged(state == ExoPlayer.StateBuffering);

            if (state == ExoPlayer.StateEnded)
            {
                // Passing true marks the player reaching its ended state, as opposed to the
                // automatic item transition below, which passes false.
                TrackEnded(true);
            }
        }

        void IPlayerEventListener.OnPositionDiscontinuity(int reason)
        {
            Logs.Info(() => $"ExoPlayerListener-OnPositionDiscontinuity reason{reason}", AudioChannel.AUDIO_CHANNEL);

            if (reason == Com.Google.Android.Exoplayer2.Player.DiscontinuityReasonAutoTransition && !isLooping)
            {
                // For looping, we use OnTimelineChanged. For non-looping, OnPlayerStateChanged leads to skipping too many tracks ahead occasionally
                TrackEnded(false);
            }
        }

        void IPlayerEventListener.OnRepeatModeChanged(int repeatMode)
        {
            isLooping = repeatMode != Com.Google.Android.Exoplayer2.Player.RepeatModeOff;
        }

        void IPlayerEventListener.OnSeekProcessed()
        {
            Logs.Info("ExoPlayerListener-OnSeekProcessed", AudioChannel.AUDIO_CHANNEL);
        }

        void IPlayerEventListener.OnShuffleModeEnabledChanged(bool shuffleModeEnabled)
        {

        }

        void IPlayerEventListener.OnTimelineChanged(Timeline timeline, int reason)
        {
            Logs.Info(() => $"ExoPlayerListener-OnTimelineChanged reason:{reason}", AudioChannel.AUDIO_CHANNEL);
            TimelineChanged(reason);
        }

        void IPlayerEventListener.OnTracksChanged(TrackGroupArray trackGroups, Com.Google.Android.Exoplayer2.Trackselection.TrackSelectionArray trackSelections)
        {

        }
    }
}
