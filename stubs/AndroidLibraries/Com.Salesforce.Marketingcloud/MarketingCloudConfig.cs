// Stand-in for com.salesforce.marketingcloud.MarketingCloudConfig (Marketing Cloud SDK 8): the push module
// settings, kept as given, and the URL handler interface.
using Com.Salesforce.Marketingcloud.Notifications;

namespace Com.Salesforce.Marketingcloud
{
    public partial class MarketingCloudConfig : global::Java.Lang.Object
    {
        public string ApplicationId { get; private set; }
        public string AccessToken { get; private set; }
        public string SenderId { get; private set; }
        public string Mid { get; private set; }
        public string MarketingCloudServerUrl { get; private set; }
        public bool AnalyticsEnabled { get; private set; }
        public bool GeofencingEnabled { get; private set; }
        public bool PiAnalyticsEnabled { get; private set; }
        public bool ProximityEnabled { get; private set; }
        public NotificationCustomizationOptions NotificationCustomizationOptions { get; private set; }
        public IUrlHandler UrlHandler { get; private set; }

        public static Builder InvokeBuilder() => new Builder();

        public partial class Builder : global::Java.Lang.Object
        {
            readonly MarketingCloudConfig config = new MarketingCloudConfig();

            public Builder SetApplicationId(string value) { config.ApplicationId = value; return this; }
            public Builder SetAccessToken(string value) { config.AccessToken = value; return this; }
            public Builder SetSenderId(string value) { config.SenderId = value; return this; }
            public Builder SetMid(string value) { config.Mid = value; return this; }
            public Builder SetMarketingCloudServerUrl(string value) { config.MarketingCloudServerUrl = value; return this; }
            public Builder SetAnalyticsEnabled(bool value) { config.AnalyticsEnabled = value; return this; }
            public Builder SetGeofencingEnabled(bool value) { config.GeofencingEnabled = value; return this; }
            public Builder SetPiAnalyticsEnabled(bool value) { config.PiAnalyticsEnabled = value; return this; }
            public Builder SetProximityEnabled(bool value) { config.ProximityEnabled = value; return this; }
            public Builder SetNotificationCustomizationOptions(NotificationCustomizationOptions value) { config.NotificationCustomizationOptions = value; return this; }
            public Builder SetUrlHandler(IUrlHandler value) { config.UrlHandler = value; return this; }
            /// <summary>
            /// Build ignores the context, checks nothing and hands out the builder's own config, so
            /// later setter calls still change it; the SDK's build validates the settings and
            /// throws on invalid ones.
            /// </summary>
            public MarketingCloudConfig Build(global::Android.Content.Context context) => config;
        }
    }

    public partial interface IUrlHandler : global::Android.Runtime.IJavaObject
    {
        global::Android.App.PendingIntent HandleUrl(global::Android.Content.Context context, string url, string urlSource);
    }
}
