// Stand-in for Android.OS.Binder: a token object.
namespace Android.OS
{
    public partial class Binder : Java.Lang.Object, IBinder
    {
    }
}
