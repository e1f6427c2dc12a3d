// Stand-in for Android.Content.Res.TypedArray (the widget layer's part: the type only).
namespace Android.Content.Res
{
    public partial class TypedArray : Java.Lang.Object
    {
    }
}
