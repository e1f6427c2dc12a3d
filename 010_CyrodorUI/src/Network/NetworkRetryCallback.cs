namespace Cyrodor.UI.Network
{
    /// <summary>
    /// Registered by UIFactory (Transient); nothing in this code base uses a member of it.
    /// </summary>
    public class NetworkRetryCallback
    {
    }
}
