// Stand-in for android.media.session.MediaSession (the app's part): the session the system's remote
// controls (lock screen, notification, car) talk to. It keeps the metadata and playback state the app
// publishes and hands the commands sent through its token to the app's callback.
namespace Android.Media.Session
{
    public partial class MediaSession : Java.Lang.Object
    {
        public MediaSession(global::Android.Content.Context context, string tag)
        {
            Tag = tag;
            SessionToken = new Token(this);
        }

        public string Tag { get; }
        public Token SessionToken { get; }
        public MediaSessionFlags Flags { get; private set; }
        public Callback SessionCallback { get; private set; }
        public global::Android.Content.ComponentName MediaButtonBroadcastReceiver { get; private set; }
        public global::Android.App.PendingIntent MediaButtonReceiver { get; private set; }
        public MediaMetadata Metadata { get; private set; }
        public PlaybackState PlaybackState { get; private set; }

        public void SetFlags(MediaSessionFlags flags) => Flags = flags;
        public void SetCallback(Callback callback)
        {
            SessionCallback = callback;
            callback.Session = this;
        }
        /// <summary>The session media buttons go to: the last one that named its receiver.</summary>
        public static MediaSession MediaButtonSession { get; private set; }

        public void SetMediaButtonBroadcastReceiver(global::Android.Content.ComponentName receiver)
        {
            MediaButtonBroadcastReceiver = receiver;
            MediaButtonSession = this;
        }

        public void SetMediaButtonReceiver(global::Android.App.PendingIntent receiver)
        {
            MediaButtonReceiver = receiver;
            MediaButtonSession = this;
        }
        public void SetMetadata(MediaMetadata metadata) => Metadata = metadata;
        public void SetPlaybackState(PlaybackState state) => PlaybackState = state;

        public sealed partial class Token : Java.Lang.Object
        {
            internal Token(MediaSession session) { Session = session; }

            internal MediaSession Session { get; }
        }

        /// <summary>
        /// The commands a session receives. By default they do nothing, except a media button event,
        /// which is turned into the command of its key.
        /// </summary>
        public abstract partial class Callback : Java.Lang.Object
        {
            public virtual void OnCustomAction(string action, global::Android.OS.Bundle extras) { }
            public virtual void OnPause() { }
            public virtual void OnPlay() { }
            public virtual void OnPlayFromMediaId(string mediaId, global::Android.OS.Bundle extras) { }
            public virtual void OnPlayFromSearch(string query, global::Android.OS.Bundle extras) { }
            public virtual void OnSkipToNext() { }
            public virtual void OnStop() { }

            internal MediaSession Session { get; set; }

            /// <summary>
            /// The key-down of a media button intent's key event, when the published state allows its
            /// action (play/pause: play or pause as the state is playing or not).
            /// </summary>
            public virtual bool OnMediaButtonEvent(global::Android.Content.Intent mediaButtonIntent)
            {
                var key = mediaButtonIntent?.GetParcelableExtra(global::Android.Content.Intent.ExtraKeyEvent) as global::Android.Views.KeyEvent;
                if (mediaButtonIntent?.Action != global::Android.Content.Intent.ActionMediaButton || key?.Action != global::Android.Views.KeyEventActions.Down)
                    return false;
                var state = Session?.PlaybackState;
                long valid = state?.Actions ?? 0;
                if (key.KeyCode == global::Android.Views.Keycode.MediaPlayPause && (valid & PlaybackState.ActionPlayPause) != 0)
                    valid |= PlaybackState.ActionPlay | PlaybackState.ActionPause;
                long action = key.KeyCode switch
                {
                    global::Android.Views.Keycode.MediaPlay => PlaybackState.ActionPlay,
                    global::Android.Views.Keycode.MediaPause => PlaybackState.ActionPause,
                    global::Android.Views.Keycode.MediaPlayPause => state?.State == PlaybackStateCode.Playing ? PlaybackState.ActionPause : PlaybackState.ActionPlay,
                    global::Android.Views.Keycode.MediaNext => PlaybackState.ActionSkipToNext,
                    global::Android.Views.Keycode.MediaStop => PlaybackState.ActionStop,
                    _ => 0
                };
                switch (action & valid)
                {
                    case PlaybackState.ActionPlay: OnPlay(); return true;
                    case PlaybackState.ActionPause: OnPause(); return true;
                    case PlaybackState.ActionStop: OnStop(); return true;
                    case PlaybackState.ActionSkipToNext: OnSkipToNext(); return true;
                    default: return false;
                }
            }
        }
    }
}
