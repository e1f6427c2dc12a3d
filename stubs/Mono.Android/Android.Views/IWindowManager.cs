// Stand-in for Android.Views.IWindowManager (the "window" system service): the default display and
// the window's metrics, taken from the context's display metrics; there are no system bars here.
using Android.Runtime;

namespace Android.Views
{
    public partial interface IWindowManager : IJavaObject
    {
        Display DefaultDisplay { get; }

        WindowMetrics CurrentWindowMetrics { get; }
    }

    internal partial class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public WindowManagerImpl(Android.Util.DisplayMetrics metrics)
        {
            DefaultDisplay = new Display(metrics);
            CurrentWindowMetrics = new WindowMetrics(new Android.Graphics.Rect(0, 0, metrics.WidthPixels, metrics.HeightPixels), new WindowInsets());
        }

        public Display DefaultDisplay { get; }

        public WindowMetrics CurrentWindowMetrics { get; }
    }
}
