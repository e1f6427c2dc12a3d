/*
 * Corner bit flags that can be combined, so TopLeft | BottomRight = 9 and All = 15.
 */
using System;

namespace Cyrodor.UI.Property.Interface
{
    [Flags]
    public enum Corners
    {
        None = 0x0,
        TopLeft = 0x1,
        TopRight = 0x2,
        BottomLeft = 0x4,
        BottomRight = 0x8,
        All = TopLeft | TopRight | BottomLeft | BottomRight,
    }
}
