/*
 * Outcome of a store connection attempt: the bool constructor sets only IsConnected, and the
 * string constructor marks it failed and keeps the error text.
 */
namespace Cyrodor.Payment
{
    /// <summary>
    /// Connect result.
    /// </summary>
    public class ConnectResult
    {
        public string ErrorMessage { get; }

        public bool IsConnected { get; }

        public ConnectResult(bool connected)
        {
            IsConnected = connected;
        }

        public ConnectResult(string error)
        {
            IsConnected = false;
            ErrorMessage = error;
        }
    }
}
