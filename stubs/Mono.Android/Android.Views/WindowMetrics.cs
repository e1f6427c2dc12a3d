// Stand-in for Android.Views.WindowMetrics: the window's bounds and insets.
namespace Android.Views
{
    public partial class WindowMetrics : Java.Lang.Object
    {
        public WindowMetrics(Android.Graphics.Rect bounds, WindowInsets windowInsets)
        {
            Bounds = bounds;
            WindowInsets = windowInsets;
        }

        public Android.Graphics.Rect Bounds { get; }

        public WindowInsets WindowInsets { get; }
    }
}
