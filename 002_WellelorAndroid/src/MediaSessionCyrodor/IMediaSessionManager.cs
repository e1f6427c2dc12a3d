using System;
using Android.Media.Session;

namespace Wellelor.Android.MediaSessionCyrodor
{
    /// <summary>
    /// Owns the one media session through which the system's remote controls reach the player.
    /// </summary>
    public interface IMediaSessionManager : IDisposable
    {
        MediaSession GetMediaSession();

        void Init();
    }
}
