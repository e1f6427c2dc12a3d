using System;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// The connection state after a change.
    /// </summary>
    public class ConnectivityEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }

        public NetworkConnectionType ConnectionType { get; set; }
    }
}
