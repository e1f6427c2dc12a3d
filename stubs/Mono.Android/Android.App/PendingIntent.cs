// Stand-in for android.app.PendingIntent: an intent handed to someone else (the notification, the
// system) to start an activity or send a broadcast later, as the app.
namespace Android.App
{
    public sealed partial class PendingIntent : Java.Lang.Object
    {
        public global::Android.Content.Context Context { get; private set; }
        public global::Android.Content.Intent Intent { get; private set; }
        public int RequestCode { get; private set; }
        public PendingIntentFlags Flags { get; private set; }
        public bool IsBroadcast { get; private set; }

        public static PendingIntent GetActivity(global::Android.Content.Context context, int requestCode, global::Android.Content.Intent intent, PendingIntentFlags flags)
            => new PendingIntent { Context = context, RequestCode = requestCode, Intent = intent, Flags = flags };

        public static PendingIntent GetBroadcast(global::Android.Content.Context context, int requestCode, global::Android.Content.Intent intent, PendingIntentFlags flags)
            => new PendingIntent { Context = context, RequestCode = requestCode, Intent = intent, Flags = flags, IsBroadcast = true };
    }

    [System.Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        NoCreate = 0x20000000,
        CancelCurrent = 0x10000000,
        UpdateCurrent = 0x08000000,
        Immutable = 0x04000000,
        Mutable = 0x02000000
    }
}
