// Stand-in for Android.OS.IBinder (used here as a window token).
using Android.Runtime;

namespace Android.OS
{
    public partial interface IBinder : IJavaObject
    {
    }
}
