// Stand-in for android.media.session.MediaController: what a remote control (the car, the lock screen)
// holds to read a session and send it transport commands, given the session's token.
namespace Android.Media.Session
{
    public sealed partial class MediaController : Java.Lang.Object
    {
        readonly MediaSession session;

        public MediaController(global::Android.Content.Context context, MediaSession.Token token)
        {
            session = token.Session;
        }

        public MediaMetadata Metadata => session.Metadata;
        public PlaybackState PlaybackState => session.PlaybackState;
        public TransportControls GetTransportControls() => new TransportControls(session);

        public sealed partial class TransportControls : Java.Lang.Object
        {
            readonly MediaSession session;

            internal TransportControls(MediaSession session) { this.session = session; }

            /// <summary>
            /// The session's callback runs at once on the caller's thread, whereas Android delivers
            /// it through the session on the callback's handler.
            /// </summary>
            public void Play() => session.SessionCallback?.OnPlay();
            public void Pause() => session.SessionCallback?.OnPause();
            public void Stop() => session.SessionCallback?.OnStop();
            public void SkipToNext() => session.SessionCallback?.OnSkipToNext();
            public void PlayFromMediaId(string mediaId, global::Android.OS.Bundle extras) => session.SessionCallback?.OnPlayFromMediaId(mediaId, extras);
            public void PlayFromSearch(string query, global::Android.OS.Bundle extras) => session.SessionCallback?.OnPlayFromSearch(query, extras);
            public void SendCustomAction(string action, global::Android.OS.Bundle args) => session.SessionCallback?.OnCustomAction(action, args);
        }
    }
}
