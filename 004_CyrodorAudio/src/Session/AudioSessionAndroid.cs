/*
 * Holds the Android MediaSession and switches it active or inactive. Assigning a new session first
 * releases and disposes the previous one, and setting up the audio session category does nothing
 * on Android.
 */
using Android.Media.Session;
using Cyrodor.UI.Logging;
using System;

namespace Cyrodor.Audio.Session
{ /// <summary>
  /// Provides Android a MediaSession as well as the audio session
  /// </summary>
    public class AudioSessionAndroid : IAudioSessionAndroid
    {
        private MediaSession mediaSession;

        public MediaSession MediaSession
        {
            get
            {
                return mediaSession;
            }
            set
            {
                // The old session is released and disposed before the new one is stored, so only
                // one session is held at a time.
                ClearMediaSession();
                mediaSession = value;
            }
        }

        public void ActivateSession( bool isActive )
        {
            try
            {
                // A null session is ignored; any exception from setting Active is logged as a
                // warning and not rethrown.
                if( mediaSession != null )
                    MediaSession.Active = isActive;
            }
            catch( Exception ex )
            {
                Logs.Warning( "ActivateMediaSession failed" + ex.Message, "wellelor_player" );
            }
        }

        public void ClearMediaSession()
        {
            // Release runs before Dispose, and the field is then cleared so the property returns
            // null.
            mediaSession?.Release();
            mediaSession?.Dispose();
            mediaSession = null;
        }

        public void SetupAudioSession( AudioSessionCategory category )
        {
            // no-op on Android
        }
    }
}
