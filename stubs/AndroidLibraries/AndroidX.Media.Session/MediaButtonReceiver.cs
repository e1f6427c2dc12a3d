// Stand-in for androidx.media.session.MediaButtonReceiver: media button intents (headset, notification
// buttons) go to the media session that registered for them, which turns the key into a command.
using System.Linq;
using global::Android.Content;
using global::Android.Media.Session;
using global::Android.Views;

namespace AndroidX.Media.Session
{
    public partial class MediaButtonReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            MediaSession.MediaButtonSession?.SessionCallback?.OnMediaButtonEvent(intent);
        }

        /// <summary>A broadcast of the key-down of the button for a playback action, to the receiver the app's manifest declares for media buttons.</summary>
        public static global::Android.App.PendingIntent BuildMediaButtonPendingIntent(Context context, long action)
        {
            Keycode key = action switch
            {
                PlaybackState.ActionPlay => Keycode.MediaPlay,
                PlaybackState.ActionPause => Keycode.MediaPause,
                PlaybackState.ActionSkipToNext => Keycode.MediaNext,
                PlaybackState.ActionStop => Keycode.MediaStop,
                _ => 0
            };
            var intent = new Intent(Intent.ActionMediaButton);
            intent.PutExtra(Intent.ExtraKeyEvent, new KeyEvent(KeyEventActions.Down, key));
            var receiver = global::Android.Runtime.AppTypes.All.FirstOrDefault(type =>
                typeof(BroadcastReceiver).IsAssignableFrom(type) && !type.IsAbstract &&
                type.GetCustomAttributes(typeof(global::Android.App.IntentFilterAttribute), false).Cast<global::Android.App.IntentFilterAttribute>()
                    .Any(filter => filter.Actions.Contains(Intent.ActionMediaButton)));
            if (receiver != null)
            {
                intent.SetComponent(new ComponentName(context, receiver));
            }
            return global::Android.App.PendingIntent.GetBroadcast(context, (int)action, intent, global::Android.App.PendingIntentFlags.Immutable);
        }
    }
}
