/*
 * Relays Cast session lifecycle events to optional .NET actions, logging each one on the cast
 * channel first. Start failures are logged as errors, suspensions as warnings and every other
 * event as info. The session objects, session ids and the resumed-after-suspend flag are not
 * passed on; only error and reason codes reach the actions.
 */
using Android.Gms.Cast.Framework;

using Java.Lang;

using Cyrodor.Chromecast.Logs;

using System;

using Object = Java.Lang.Object;

namespace Cyrodor.Chromecast.Listener
{
    internal class SessionManagerListener : Object, ISessionManagerListener
    {
        public Action<int> SessionEndedAction { get; set; }
        public Action SessionEndingAction { get; set; }
        public Action SessionResumedAction { get; set; }
        public Action SessionResumingAction { get; set; }
        public Action SessionStartedAction { get; set; }
        public Action<int> SessionStartFailedAction { get; set; }
        public Action SessionStartingAction { get; set; }
        /// <summary>
        /// Receives the int reason from OnSessionSuspended, widened to long.
        /// </summary>
        public Action<long> SessionSuspendedAction { get; set; }

        public void OnSessionEnded(Object session, int error)
        {
            ChromecastLogs.LogInfo("OnSessionEnded");
            SessionEndedAction?.Invoke(error);
        }

        public void OnSessionEnding(Object session)
        {
            ChromecastLogs.LogInfo("OnSessionEnding");
            SessionEndingAction?.Invoke();
        }

        public void OnSessionResumed(Object session, bool wasSuspended)
        {
            ChromecastLogs.LogInfo("OnSessionResumed");
            // wasSuspended is dropped, so handlers cannot tell a resume after suspension from any
            // other resume.
            SessionResumedAction?.Invoke();
        }

        public void OnSessionResumeFailed(Object session, int error)
        {
            ChromecastLogs.LogInfo("OnSessionResumeFailed");
            // A failed resume is reported through SessionStartFailedAction, so its handler sees
            // resume and start failures alike; only the log line tells them apart.
            SessionStartFailedAction?.Invoke(error);
        }

        public void OnSessionResuming(Object session, string sessionId)
        {
            ChromecastLogs.LogInfo("OnSessionResuming");
            SessionResumingAction?.Invoke();
        }

        public void OnSessionStarted(Object session, string sessionId)
        {
            ChromecastLogs.LogInfo("OnSessionStarted");
            SessionStartedAction?.Invoke();
        }

        public void OnSessionStartFailed(Object session, int error)
        {
            ChromecastLogs.LogError("OnSessionStartFailed with error code " + error);
            SessionStartFailedAction?.Invoke(error);
        }

        public void OnSessionStarting(Object session)
        {
            ChromecastLogs.LogInfo("OnSessionStarting");
            SessionStartingAction?.Invoke();
        }

        public void OnSessionSuspended(Object session, int reason)
        {
            ChromecastLogs.LogWarning("OnSessionSuspended with reason code " + reason);
            SessionSuspendedAction?.Invoke(reason);
        }
    }
}
