// Stand-in for Android.Util.IAttributeSet (the widget layer's part: the type only).
namespace Android.Util
{
    public partial interface IAttributeSet : Android.Runtime.IJavaObject
    {
    }
}
