// Stand-in for com.salesforce.marketingcloud.notifications: how push notifications are built (small icon,
// launch intent and channel providers), the received message, and the analytics redirect.
namespace Com.Salesforce.Marketingcloud.Notifications
{
    public partial class NotificationCustomizationOptions : global::Java.Lang.Object
    {
        public int SmallIconResId { get; private set; }
        public INotificationLaunchIntentProvider LaunchIntentProvider { get; private set; }
        public INotificationChannelIdProvider ChannelIdProvider { get; private set; }

        public static NotificationCustomizationOptions Create(int smallIconResId, INotificationLaunchIntentProvider launchIntentProvider, INotificationChannelIdProvider channelIdProvider)
            => new NotificationCustomizationOptions { SmallIconResId = smallIconResId, LaunchIntentProvider = launchIntentProvider, ChannelIdProvider = channelIdProvider };
    }

    public partial interface INotificationLaunchIntentProvider : global::Android.Runtime.IJavaObject
    {
        global::Android.App.PendingIntent GetNotificationPendingIntent(global::Android.Content.Context context, NotificationMessage message);
    }

    public partial interface INotificationChannelIdProvider : global::Android.Runtime.IJavaObject
    {
        string GetNotificationChannelId(global::Android.Content.Context context, NotificationMessage message);
    }

    public partial class NotificationMessage : global::Java.Lang.Object
    {
        readonly string url;
        public NotificationMessage(string url) { this.url = url; }
        public string Url() => url;
    }

    public partial class NotificationManager : global::Java.Lang.Object
    {
        /// <summary>The SDK wraps the intent to record the open; the wrapped intent opens the same target.</summary>
        public static global::Android.App.PendingIntent RedirectIntentForAnalytics(global::Android.Content.Context context, global::Android.App.PendingIntent pendingIntent, NotificationMessage message, bool autoCancel)
            => pendingIntent;
    }
}
