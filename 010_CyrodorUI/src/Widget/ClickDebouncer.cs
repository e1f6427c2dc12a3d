using System;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// The debouncer all elements share: a click within Interval of the last accepted click,
    /// on any element, is dropped.
    /// </summary>
    internal static class ClickDebouncer
    {
        public static readonly TimeSpan Interval = TimeSpan.FromMilliseconds(500);
        private static long lastClickTicks = long.MinValue;

        public static bool TryClick()
        {
            var now = Environment.TickCount64;
            if (lastClickTicks != long.MinValue && now - lastClickTicks < Interval.TotalMilliseconds)
            {
                return false;
            }
            lastClickTicks = now;
            return true;
        }
    }
}
