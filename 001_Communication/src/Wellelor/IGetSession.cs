/*
 * Exposes the session token, validity and info, with events for refresh and log-off;
 * AppServerFactory reads SessionInfo when each batch log is sent.
 */
using Communication.Wellelor.Model;
using MobileAPI.Model;
using System;

namespace Communication.Wellelor
{
    public interface IGetSession
    {
        event Action<Session> OnSessionRefreshed;

        event Action OnSessionLogOff;

        bool IsSessionValid { get; }

        string SessionToken { get; }

        SessionInfo SessionInfo { get; }
    }
}
