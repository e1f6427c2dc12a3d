// Stand-in for com.facebook.appevents.AppEventsLogger (Facebook Android SDK): app activation is recorded.
namespace Com.Facebook.Appevents
{
    public partial class AppEventsLogger : global::Java.Lang.Object
    {
        public static bool IsActivated { get; private set; }

        public static void ActivateApp(global::Android.App.Application application)
        {
            IsActivated = true;
        }
    }
}
