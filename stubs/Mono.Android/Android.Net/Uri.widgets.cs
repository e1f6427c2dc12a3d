// Stand-in for Android.Net.Uri (the widget layer's part: the type only).
namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
    }
}
