// Stand-in for Android.Views.Window (the services layer's part: the window flags and soft input
// mode an activity sets).
namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        WindowManagerFlags flags;

        public void AddFlags(WindowManagerFlags value) => flags |= value;

        public void ClearFlags(WindowManagerFlags value) => flags &= ~value;

        public SoftInput SoftInputMode { get; private set; }

        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;

        public void SetFlags(WindowManagerFlags value, WindowManagerFlags mask) => flags = (flags & ~mask) | (value & mask);
    }
}
