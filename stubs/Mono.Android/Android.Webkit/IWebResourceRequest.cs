// Stand-in for Android.Webkit.IWebResourceRequest.
namespace Android.Webkit
{
    public partial interface IWebResourceRequest : Android.Runtime.IJavaObject
    {
        Android.Net.Uri Url { get; }
    }
}
