/*
 * Read-only connection type and status, a refresh call, and a change event that carries
 * ConnectivityEventArgs.
 */
using System;

namespace Cyrodor.UI.Network
{
    public interface IConnectivityService
    {
        NetworkConnectionType CurrentConnectionType { get; }
        bool IsConnected { get; }
        void RefreshOnActive();
        event EventHandler<ConnectivityEventArgs> OnConnectivityChanged;
    }
}
