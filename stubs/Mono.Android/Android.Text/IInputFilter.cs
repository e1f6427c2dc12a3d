// Stand-in for Android.Text.IInputFilter.
namespace Android.Text
{
    public partial interface IInputFilter : Android.Runtime.IJavaObject
    {
    }
}
