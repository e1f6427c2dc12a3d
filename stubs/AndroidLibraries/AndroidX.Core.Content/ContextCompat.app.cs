// Stand-in for androidx.core.content.ContextCompat (the app's part): starting a foreground service.
namespace AndroidX.Core.Content
{
    public partial class ContextCompat : global::Java.Lang.Object
    {
        /// <summary>Services named by an intent the started-services list of the context records.</summary>
        public static void StartForegroundService(global::Android.Content.Context context, global::Android.Content.Intent intent)
        {
            context.StartService(intent);
        }
    }
}
