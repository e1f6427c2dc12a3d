// Stand-in for Android.Views.IViewParent.
namespace Android.Views
{
    public partial interface IViewParent : Android.Runtime.IJavaObject
    {
    }
}
