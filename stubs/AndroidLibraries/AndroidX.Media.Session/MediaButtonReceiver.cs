// Stand-in for androidx.media.session.MediaButtonReceiver: media button intents (headset, notification
// buttons) go to the media session that registered for them, which turns the key into a command.
using global::Android.Content;
using global::Android.Media.Session;

namespace AndroidX.Media.Session
{
    public partial class MediaButtonReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            MediaSession.MediaButtonSession?.SessionCallback?.OnMediaButtonEvent(intent);
        }

        /// <summary>A broadcast of the button for a playback action, to the receiver the session named.</summary>
        public static global::Android.App.PendingIntent BuildMediaButtonPendingIntent(Context context, long action)
        {
            var intent = new Intent(Intent.ActionMediaButton);
            intent.PutExtra(MediaSession.MediaButtonActionExtra, action);
            var receiver = MediaSession.MediaButtonSession?.MediaButtonBroadcastReceiver;
            if (receiver != null)
            {
                intent.SetComponent(receiver);
            }
            return global::Android.App.PendingIntent.GetBroadcast(context, (int)action, intent, global::Android.App.PendingIntentFlags.Immutable);
        }
    }
}
