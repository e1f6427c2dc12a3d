namespace Cyrodor.UI.Network
{
    /// <summary>
    /// Other covers any connection that is neither Wifi nor Cellular; None means no connection.
    /// </summary>
    public enum NetworkConnectionType
    {
        Wifi,
        Cellular,
        Other,
        None
    }
}
