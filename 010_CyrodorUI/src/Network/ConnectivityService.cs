/*
 * Reads the connection state once when built, and again whenever the system reports a change in
 * network availability or RefreshOnActive is called. OnConnectivityChanged is raised only when the
 * connected flag or the connection type differs from the previous read. Dispose removes the system
 * subscription.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;

namespace Cyrodor.UI.Network
{
    /// <summary>
    /// Connection state read from the device's network interfaces: connected when a non-loopback
    /// interface is up; Wifi for a wireless one, Cellular for a mobile one, Other for the rest.
    /// </summary>
    public class ConnectivityService : IConnectivityService, IDisposable
    {
        public ConnectivityService()
        {
            // Reading before subscribing means the properties hold a value from the start; no
            // event is raised for this first read.
            Read();
            NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;
        }

        public NetworkConnectionType CurrentConnectionType { get; private set; }

        public bool IsConnected { get; private set; }

        public event EventHandler<ConnectivityEventArgs> OnConnectivityChanged;

        public void Dispose()
        {
            NetworkChange.NetworkAvailabilityChanged -= OnNetworkAvailabilityChanged;
        }

        public void RefreshOnActive()
        {
            bool wasConnected = IsConnected;
            NetworkConnectionType previousType = CurrentConnectionType;
            Read();
            if (wasConnected != IsConnected || previousType != CurrentConnectionType)
            {
                // The event carries the values just read.
                OnConnectivityChanged?.Invoke(this, new ConnectivityEventArgs { IsConnected = IsConnected, ConnectionType = CurrentConnectionType });
            }
        }

        private void OnNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            RefreshOnActive();
        }

        private void Read()
        {
            NetworkInterface[] up = NetworkInterface.GetAllNetworkInterfaces()
                .Where(i => i.OperationalStatus == OperationalStatus.Up && i.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .ToArray();
            // Any interface that is up and not loopback counts; when a wireless and a mobile
            // interface are both up, Wifi wins because it is tested first.
            IsConnected = up.Length > 0;
            if (!IsConnected)
            {
                CurrentConnectionType = NetworkConnectionType.None;
            }
            else if (up.Any(i => i.NetworkInterfaceType == NetworkInterfaceType.Wireless80211))
            {
                CurrentConnectionType = NetworkConnectionType.Wifi;
            }
            else if (up.Any(i => i.NetworkInterfaceType == NetworkInterfaceType.Wwanpp || i.NetworkInterfaceType == NetworkInterfaceType.Wwanpp2))
            {
                CurrentConnectionType = NetworkConnectionType.Cellular;
            }
            else
            {
                CurrentConnectionType = NetworkConnectionType.Other;
            }
        }
    }
}
