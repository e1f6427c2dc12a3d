/*
 * Holds the player state, idle reason and custom data reported for the current media, converting
 * the framework's integer state and idle reason codes into this library's enums. Both setters map
 * by exact code and throw NotImplementedException for any code they do not list, leaving the
 * previously stored value unchanged.
 */
using System;

namespace Cyrodor.Chromecast.Model
{
    public class MediaStatusInfo : IMediaStatusInfo
    {
        //mange player state
        public ChromecastPlayerState ChromecastPlayerState { get; set; }

        /// <summary>
        /// Plain storage; nothing in this class sets or reads it.
        /// </summary>
        public string CurrentCustomData { get; set; }

        // Mange player idle reason
        public PlayerIdleReason PlayerIdleReason { get; set; }

        //Mange Player Idle ReasonValue
        public void SetPlayerIdleReasonFromNativeType(int nativePlayerIdleReason)
        {
            // Codes 0 to 4 are accepted and 5 throws. The same number means different things in
            // the two setters: here 4 is an error, but in SetPlayerStateFromNativeType it is
            // Buffering.
            switch (nativePlayerIdleReason)
            {
                case 4: // MediaStatus.IdleReasonError:
                    this.PlayerIdleReason = PlayerIdleReason.IdleReasonError;
                    break;
                case 2: // MediaStatus.IdleReasonCanceled:
                    this.PlayerIdleReason = PlayerIdleReason.IdleReasonCanceled;
                    break;
                case 1: //MediaStatus.IdleReasonFinished:
                    this.PlayerIdleReason = PlayerIdleReason.IdleReasonFinished;
                    break;
                case 3: //MediaStatus.IdleReasonInterrupted:
                    this.PlayerIdleReason = PlayerIdleReason.IdleReasonInterrupted;
                    break;
                case 0: //MediaStatus.IdleReasonNone:
                    this.PlayerIdleReason = PlayerIdleReason.IdleReasonNone;
                    break;
                default:
                    throw new NotImplementedException("Idle Reason" + nativePlayerIdleReason + " is not supported.");
            }
        }

        //Mange player state valus
        public void SetPlayerStateFromNativeType(int nativePlayerState)
        {
            // Codes 0 to 5 are accepted; a negative code or 6 throws, with the code included in
            // the message.
            switch (nativePlayerState)
            {
                case 1: //MediaStatus.PlayerStateIdle:
                    this.ChromecastPlayerState = ChromecastPlayerState.Idle;
                    break;
                case 4: //MediaStatus.PlayerStateBuffering:
                    this.ChromecastPlayerState = ChromecastPlayerState.Buffering;
                    break;
                case 2: //MediaStatus.PlayerStatePlaying:
                    this.ChromecastPlayerState = ChromecastPlayerState.Playing;
                    break;
                case 3: //MediaStatus.PlayerStatePaused:
                    this.ChromecastPlayerState = ChromecastPlayerState.Paused;
                    break;
                case 0: //MediaStatus.PlayerStateUnknown:
                    this.ChromecastPlayerState = ChromecastPlayerState.Unknown;
                    break;
                case 5: //MediaStatus.PlayerStateLoading:
                    this.ChromecastPlayerState = ChromecastPlayerState.Loading;
                    break;
                default:
                    throw new NotImplementedException("Player State " + nativePlayerState + " is not supported.");
            }
        }
    }
}
