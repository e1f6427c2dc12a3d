// Stand-in for Android.Views.SoftInput (window soft input modes).
using System;

namespace Android.Views
{
    [Flags]
    public enum SoftInput
    {
        AdjustUnspecified = 0x00,
        AdjustResize = 0x10,
        AdjustPan = 0x20,
        AdjustNothing = 0x30,
    }
}
