// Stand-in for the Cast framework SessionManager: starts a cast session on the selected device
// (the receiver app launches at once), ends it, and tells its listeners.
using System.Collections.Generic;

namespace Android.Gms.Cast.Framework
{
    public partial class SessionManager : Java.Lang.Object
    {
        readonly CastOptions options;
        readonly List<ISessionManagerListener> listeners = new List<ISessionManagerListener>();

        internal SessionManager(CastOptions options) { this.options = options; }

        public CastSession CurrentCastSession { get; private set; }

        public void AddSessionManagerListener(ISessionManagerListener listener) { lock (listeners) listeners.Add(listener); }

        public void RemoveSessionManagerListener(ISessionManagerListener listener) { lock (listeners) listeners.Remove(listener); }

        /// <summary>
        /// stopCasting is ignored here; in the Cast framework, true also stops the receiver app.
        /// </summary>
        public void EndCurrentSession(bool stopCasting)
        {
            var session = CurrentCastSession;
            if (session == null)
                return;
            CurrentCastSession = null;
            CastContext.Post(() =>
            {
                Each(l => l.OnSessionEnding(session));
                session.End();
                Each(l => l.OnSessionEnded(session, CastStatusCodes.Success));
            });
        }

        internal void StartSession(global::AndroidX.MediaRouter.Media.MediaRouter.RouteInfo route)
        {
            EndCurrentSession(false);
            var session = CurrentCastSession = new CastSession(route.Device, options.ReceiverApplicationId);
            CastContext.Post(() =>
            {
                Each(l => l.OnSessionStarting(session));
                // Only an empty receiver ID fails here. Otherwise the session connects at once,
                // with no launch on the device as in the framework.
                if (string.IsNullOrEmpty(options.ReceiverApplicationId))
                {
                    CurrentCastSession = null;
                    Each(l => l.OnSessionStartFailed(session, CastStatusCodes.ApplicationNotFound));
                    return;
                }
                session.IsConnected = true;
                Each(l => l.OnSessionStarted(session, session.SessionId));
            });
        }

        void Each(System.Action<ISessionManagerListener> call)
        {
            ISessionManagerListener[] targets;
            lock (listeners)
                targets = listeners.ToArray();
            foreach (var listener in targets)
                call(listener);
        }
    }
}
