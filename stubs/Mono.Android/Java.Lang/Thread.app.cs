// Stand-in for java.lang.Thread's uncaught-exception handler (the app's part).
namespace Java.Lang
{
    public partial class Thread
    {
        public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; }

        public partial interface IUncaughtExceptionHandler : global::Android.Runtime.IJavaObject
        {
            void UncaughtException(Thread thread, Throwable ex);
        }
    }
}
