/*
 * Supplies the device clock's local and UTC time, read fresh on every call.
 */
using System;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// The system clock.
    /// </summary>
    public class DefaultSystemTimeProvider : ISystemTimeProvider
    {
        public DateTime Now() => DateTime.Now;

        public DateTime UtcNow() => DateTime.UtcNow;
    }
}
