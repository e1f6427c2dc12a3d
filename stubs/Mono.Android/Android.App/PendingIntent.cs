// Stand-in for Android.App.PendingIntent: a broadcast (or activity start) sent later on behalf of
// the app, with the sender's fill-in extras added.
using Android.Content;

namespace Android.App
{
    public sealed partial class PendingIntent : Java.Lang.Object
    {
        readonly Context context;
        readonly Intent intent;
        readonly bool broadcast;

        PendingIntent(Context context, Intent intent, bool broadcast)
        {
            this.context = context;
            this.intent = intent;
            this.broadcast = broadcast;
            IntentSender = new IntentSender(this);
        }

        public IntentSender IntentSender { get; }

        /// <summary>
        /// Request code and flags are ignored, so every call gives a new object; Android returns a
        /// matching existing one as those flags direct.
        /// </summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, true);

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent, false);

        public void Send(Context sender, int code, Intent fillIn)
        {
            var sent = new Intent(intent);
            if (fillIn != null)
                sent.PutExtras(fillIn);
            if (broadcast)
                context.SendBroadcast(sent);
            else
                context.StartActivity(sent);
        }
    }
}
