using System;

namespace Cyrodor.UI.Device
{
    public interface ISimInfo : IDisposable
    {
        /// <summary>
        /// Name of the carrier of the SIM card.
        /// Null when none is reported.
        /// </summary>
        string SimCarrier { get; }
    }
}
