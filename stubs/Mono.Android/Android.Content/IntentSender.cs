// Stand-in for Android.Content.IntentSender: sends its pending intent, filled in by the sender.
namespace Android.Content
{
    public sealed partial class IntentSender : Java.Lang.Object
    {
        internal IntentSender(Android.App.PendingIntent pendingIntent)
        {
            PendingIntent = pendingIntent;
        }

        internal Android.App.PendingIntent PendingIntent { get; }

        public void SendIntent(Context context, int code, Intent fillIn, object onFinished, Android.OS.Handler handler)
        {
            PendingIntent.Send(context, code, fillIn);
        }
    }
}
