/*
 * Prefix bit flags that can be combined, so Name | Time = 9; None is 0.
 */
using System;

namespace Cyrodor.UI.Logging
{
    [Flags]
    public enum Prefixes
    {
        None = 0,
        Name = 1,
        Level = 2,
        ThreadId = 4,
        Time = 8,
    }
}
