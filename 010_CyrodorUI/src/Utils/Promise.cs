/*
 * Keeps pending handlers as multicast delegates under one lock. Fulfill, Fail and Cancel each
 * check for Pending, copy the handlers they need, and call Resolve, all under the lock; the copied
 * handlers then run after the lock is released, on the resolving thread. Adding a handler takes
 * the lock only to test for Pending, so a handler added late runs on the adding thread, also
 * outside the lock.
 */
using System;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Resolves once: Fulfill runs OnThen then OnAlways, Fail runs OnOtherwise then OnAlways, Cancel
    /// runs neither. A handler added after the promise resolved runs at once. Calls after the first
    /// resolution are ignored.
    /// </summary>
    public class Promise<TResult, TError> : IPromise
    {
        private enum State { Pending, Fulfilled, Failed, Cancelled }

        public event Action<TResult> OnThen
        {
            add
            {
                lock (lockObject)
                {
                    if (state == State.Pending) { onThen += value; return; }
                }
                // State never changes after it leaves Pending, so this unlocked read still sees
                // the settled outcome. A handler added after a Fail or Cancel is dropped.
                if (state == State.Fulfilled) value(result);
            }
            remove { lock (lockObject) { onThen -= value; } }
        }

        public event Action<TError> OnOtherwise
        {
            add
            {
                lock (lockObject)
                {
                    if (state == State.Pending) { onOtherwise += value; return; }
                }
                if (state == State.Failed) value(error);
            }
            remove { lock (lockObject) { onOtherwise -= value; } }
        }

        public event Action OnAlways
        {
            add
            {
                lock (lockObject)
                {
                    if (state == State.Pending) { onAlways += value; return; }
                }
                // A late OnAlways runs after both Fulfilled and Failed, but not after Cancelled.
                if (state != State.Cancelled) value();
            }
            remove { lock (lockObject) { onAlways -= value; } }
        }

        public void Fulfill(TResult data)
        {
            Action<TResult> then;
            Action always;
            lock (lockObject)
            {
                if (state != State.Pending)
                {
                    return;
                }
                result = data;
                // Handlers are copied before Resolve clears the fields, so each one still runs
                // exactly once.
                then = onThen;
                always = onAlways;
                Resolve(State.Fulfilled);
            }
            then?.Invoke(data);
            always?.Invoke();
        }

        public void Fail(TError data)
        {
            Action<TError> otherwise;
            Action always;
            lock (lockObject)
            {
                if (state != State.Pending)
                {
                    return;
                }
                error = data;
                otherwise = onOtherwise;
                always = onAlways;
                Resolve(State.Failed);
            }
            otherwise?.Invoke(data);
            always?.Invoke();
        }

        public void Cancel()
        {
            Action cancel;
            lock (lockObject)
            {
                if (state != State.Pending)
                {
                    return;
                }
                // Only handlers registered by ChainResultTo are kept here. OnThen, OnOtherwise and
                // OnAlways subscribers are discarded without being called.
                cancel = onCancel;
                Resolve(State.Cancelled);
            }
            cancel?.Invoke();
        }

        public bool IsResolved()
        {
            return state != State.Pending;
        }

        /// <summary>
        /// Forwards this promise's outcome to another: the result and error are cast to the other
        /// promise's types, and a cancel cancels it.
        /// </summary>
        public void ChainResultTo<TResult2, TError2>(Promise<TResult2, TError2> other)
        {
            lock (lockObject)
            {
                // Checking under the lock means a cancel has either already happened, and is
                // forwarded now, or will later find other.Cancel in onCancel.
                if (state == State.Cancelled)
                {
                    other.Cancel();
                    return;
                }
                if (state == State.Pending)
                {
                    onCancel += other.Cancel;
                }
            }
            // If this promise has already resolved, these run at once and forward the outcome. The
            // casts go through object, so a result type that differs from TResult2 throws
            // InvalidCastException; for example, an int result chained to a long promise.
            OnThen += data => other.Fulfill((TResult2)(object)data);
            OnOtherwise += data => other.Fail((TError2)(object)data);
        }

        /// <summary>
        /// The cast comes first, so an argument of the wrong type throws InvalidCastException and
        /// the state stays Pending.
        /// </summary>
        void IPromise.Fail(object data) => Fail((TError)data);

        void IPromise.Fulfill(object data) => Fulfill((TResult)data);

        /// <summary>
        /// Callers hold lockObject. Clearing every handler field drops the references to them, and
        /// adds that arrive later take the immediate path.
        /// </summary>
        private void Resolve(State newState)
        {
            state = newState;
            onThen = null;
            onOtherwise = null;
            onAlways = null;
            onCancel = null;
        }

        private readonly object lockObject = new object();
        /// <summary>
        /// Defaults to Pending, the enum's first member.
        /// </summary>
        private State state;
        private TResult result;
        private TError error;
        private Action<TResult> onThen;
        private Action<TError> onOtherwise;
        private Action onAlways;
        private Action onCancel;
    }
}
