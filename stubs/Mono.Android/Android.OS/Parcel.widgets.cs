// Stand-in for Android.OS.Parcel (the widget layer's part: the type only).
namespace Android.OS
{
    public sealed partial class Parcel : Java.Lang.Object
    {
    }
}
