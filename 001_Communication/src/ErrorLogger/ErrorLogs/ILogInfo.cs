/*
 * Defines network status values and the contract for a log entry that carries server config,
 * network status and session info, plus ShowLog.
 */
using MobileAPI.Model;
using Communication.Wellelor.Request.Parameters;

namespace Communication.ErrorLogger.ErrorLogs
{
    public enum NetworkStatus
    {
        Unknown,
        Wifi,
        Cellular,
        NoConnection
    }
    public interface ILogInfo
    {
        IServerConfig AppContext { get; set; }
        NetworkStatus NetworkStatus { get; set; }
        SessionInfo SessionInfo { get; set; }
        void ShowLog();
    }
}
