// Stand-in for Android.Views.WindowInsets: the stand-in device has no system bars, so every inset is empty.
namespace Android.Views
{
    public partial class WindowInsets : Java.Lang.Object
    {
        public Android.Graphics.Insets GetInsetsIgnoringVisibility(int typeMask) => new Android.Graphics.Insets();

        public static partial class Type
        {
            public static int SystemBars() => 0x7;
        }
    }
}
