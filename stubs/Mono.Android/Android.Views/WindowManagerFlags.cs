// Stand-in for Android.Views.WindowManagerFlags.
using System;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        NotTouchable = 0x00000010,
        KeepScreenOn = 0x00000080,
        Fullscreen = 0x00000400,
    }
}
