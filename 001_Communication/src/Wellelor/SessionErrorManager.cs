/*
 * Passes session errors to subscribers through an event that ignores repeat subscriptions, and
 * disposal drops all subscribers.
 */
using System;
using Communication.Wellelor.Model;
using System.Linq;

namespace Communication.Wellelor
{
    public class SessionErrorManager : ISessionErrorManager

    {
        /// <summary>
        /// Starts as an empty delegate, so NotifySessionError needs no null check.
        /// </summary>
        private EventHandler<Error> onSessionError = delegate { };

        public event EventHandler<Error> OnSessionError

        {
            add

            {
                // An equal handler (same target and method) is kept only once.
                if (!onSessionError.GetInvocationList().Contains(value))
                {
                    onSessionError += value;
                }
            }

            remove

            {
                onSessionError -= value;
            }
        }

        public void Dispose()

        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void NotifySessionError(Error error)
        {
            onSessionError(this, error);
        }

        protected virtual void Dispose(bool disposing)
        {

            if (disposing)
            {
                // Reset rather than nulled, so later notifications still succeed.
                onSessionError = delegate { };
            }
        }
    }
}
