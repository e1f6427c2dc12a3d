// Stand-in for Android.App.Instrumentation: how the system calls an activity's lifecycle callbacks.
namespace Android.App
{
    public class Instrumentation : Java.Lang.Object
    {
        public virtual void CallActivityOnCreate(Activity activity, Android.OS.Bundle icicle) => activity.OnCreate(icicle);

        public virtual void CallActivityOnResume(Activity activity) => activity.OnResume();

        public virtual void CallActivityOnPause(Activity activity) => activity.OnPause();
    }
}
