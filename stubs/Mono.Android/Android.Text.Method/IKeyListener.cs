// Stand-in for Android.Text.Method.IKeyListener.
namespace Android.Text.Method
{
    public partial interface IKeyListener : Android.Runtime.IJavaObject
    {
    }
}
