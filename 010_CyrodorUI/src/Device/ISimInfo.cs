using System;

namespace Cyrodor.UI.Device
{
    public interface ISimInfo : IDisposable
    {
        /// <summary>
        /// The carrier name, or null when none is reported.
        /// </summary>
        string SimCarrier { get; }
    }
}
