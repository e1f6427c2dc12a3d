using System;
using Android.Media;
using Android.Media.Session;
using Wellelor.Android.MediaService;
using Wellelor.Core.Data.Model;

namespace Wellelor.Android.MediaSessionCyrodor
{
    /// <summary>
    /// Publishes what the player shows (metadata, playback state, buttons) on the media session.
    /// </summary>
    public interface IMediaSessionUpdater : IDisposable
    {
        event Action<MediaMetadata> OnMediaSessionMetadataUpdated;

        event Action<PlaybackState, MediaMetadata> OnMediaSessionPlaybackStateChanged;

        void DismissNotification();

        void OnCurrentTrackUpdated(WellelorMediaInfo mediaInfo);

        void ShowChannel(Channel channel);

        void ShowCriticalError(string errorMessage);

        void ShowEmptyPlayer();

        void ShowError(string title, string message);
    }
}
