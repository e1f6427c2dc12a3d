// Stand-in for Java.Lang.IRunnable (java.lang.Runnable).
using Android.Runtime;

namespace Java.Lang
{
    public partial interface IRunnable : IJavaObject
    {
        void Run();
    }
}
