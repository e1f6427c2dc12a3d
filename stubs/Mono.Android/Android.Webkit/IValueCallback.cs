// Stand-in for Android.Webkit.IValueCallback.
namespace Android.Webkit
{
    public partial interface IValueCallback : Android.Runtime.IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }
}
