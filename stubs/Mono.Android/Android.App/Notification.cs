// Stand-in for android.app.Notification with its Builder, Action and MediaStyle: a built notification
// keeps what it was built with.
using System.Collections.Generic;

namespace Android.App
{
    public partial class Notification : global::Java.Lang.Object
    {
        public const string CategoryTransport = "transport";

        public string ChannelId { get; private set; }
        public int SmallIcon { get; private set; }
        public string ContentTitle { get; private set; }
        public string ContentText { get; private set; }
        public global::Android.Graphics.Bitmap LargeIcon { get; private set; }
        public PendingIntent ContentIntent { get; private set; }
        public PendingIntent DeleteIntent { get; private set; }
        public NotificationVisibility Visibility { get; private set; }
        public string Category { get; private set; }
        public bool OnlyAlertOnce { get; private set; }
        public Style AppliedStyle { get; private set; }
        public IList<Action> Actions { get; } = new List<Action>();

        public partial class Action : global::Java.Lang.Object
        {
            public Action(int icon, string title, PendingIntent intent)
            {
                Icon = icon;
                Title = title;
                Intent = intent;
            }

            public int Icon { get; }
            public string Title { get; }
            public PendingIntent Intent { get; }
        }

        public abstract partial class Style : global::Java.Lang.Object
        {
        }

        public partial class MediaStyle : Style
        {
            public global::Android.Media.Session.MediaSession.Token Token { get; private set; }
            public int[] CompactActions { get; private set; } = new int[0];

            public MediaStyle SetMediaSession(global::Android.Media.Session.MediaSession.Token token) { Token = token; return this; }
            public MediaStyle SetShowActionsInCompactView(params int[] actions) { CompactActions = actions; return this; }
        }

        public partial class Builder : global::Java.Lang.Object
        {
            readonly Notification notification = new Notification();

            public Builder(global::Android.Content.Context context) { }
            public Builder(global::Android.Content.Context context, string channelId) { notification.ChannelId = channelId; }

            public Builder SetStyle(Style style) { notification.AppliedStyle = style; return this; }
            public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Builder SetContentTitle(string title) { notification.ContentTitle = title; return this; }
            public Builder SetContentText(string text) { notification.ContentText = text; return this; }
            public Builder SetLargeIcon(global::Android.Graphics.Bitmap icon) { notification.LargeIcon = icon; return this; }
            public Builder SetDeleteIntent(PendingIntent intent) { notification.DeleteIntent = intent; return this; }
            public Builder SetVisibility(NotificationVisibility visibility) { notification.Visibility = visibility; return this; }
            public Builder SetCategory(string category) { notification.Category = category; return this; }
            public Builder SetOnlyAlertOnce(bool onlyAlertOnce) { notification.OnlyAlertOnce = onlyAlertOnce; return this; }
            public Builder AddAction(Action action) { notification.Actions.Add(action); return this; }
            /// <summary>
            /// Returns the same object on every call, so setters called afterwards change
            /// notifications already built; Android builds a new notification each time.
            /// </summary>
            public Notification Build() => notification;
        }
    }

    public enum NotificationVisibility
    {
        Secret = -1,
        Private = 0,
        Public = 1
    }

    public enum NotificationImportance
    {
        None = 0,
        Min = 1,
        Low = 2,
        Default = 3,
        High = 4
    }
}
