// Stand-in for AndroidX.Core.View.IOnApplyWindowInsetsListener: told the window insets a view gets.
namespace AndroidX.Core.View
{
    public interface IOnApplyWindowInsetsListener : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable
    {
        WindowInsetsCompat OnApplyWindowInsets(global::Android.Views.View v, WindowInsetsCompat insets);
    }
}
