// Stand-in for Android.Views.SystemUiFlags.
using System;

namespace Android.Views
{
    [Flags]
    public enum SystemUiFlags { Visible = 0, LowProfile = 1, HideNavigation = 2, Fullscreen = 4, LayoutStable = 256, LayoutFullscreen = 1024 }
}
