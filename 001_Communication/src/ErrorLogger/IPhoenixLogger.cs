/*
 * Contract for recording ILogInfo entries and supplying the current session info.
 */
using MobileAPI.Model;
using Communication.ErrorLogger.ErrorLogs;

namespace Communication.ErrorLogger
{
    public interface IPhoenixLogger
    {
        void Log(ILogInfo logInfo);
        void SetSessionInfo(SessionInfo sessionInfo);
    }
}
