// Stand-in for Android.Content.ActivityFlags (intent flags).
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        ClearTop = 0x04000000,
        SingleTop = 0x20000000,
        NoHistory = 0x40000000,
        ClearTask = 0x00008000,
    }
}
