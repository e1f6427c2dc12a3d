/*
 * Shared base for a queue that runs actions on one looper thread, for both the UI and the worker
 * thread. Subclasses set ThreadHandler, ThreadId and Queue in their constructors, and every other
 * member depends on all three being set. Immediate posts go straight to the handler. Delayed posts
 * go through the RunnableQueue so they can be cancelled by delegate.
 */
using System;
using System.Threading;
using Android.OS;

namespace Cyrodor.UI.Threading
{
    public abstract class BaseThreadQueue : IThreadQueue
    {
        public int ThreadId { get; protected set; }

        public void Call(Action action)
        {
            // Already on the target thread, so the action runs at once and synchronously rather
            // than waiting behind queued work.
            if (IsOnSameThread())
            {
                action();
                return;
            }
            Post(action);
        }

        public void Cancel(Action action)
        {
            ThreadHandler.RemoveCallbacks(action);
            // Also clears delayed copies, which the handler holds as the RunnableQueue's own
            // Runnables and not as this delegate.
            Queue.RemoveAll(action);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsOnSameThread()
        {
            return Thread.CurrentThread.ManagedThreadId == ThreadId;
        }

        public void Post(Action action)
        {
            ThreadHandler.Post(action);
        }

        public void PostDelayed(Action action, long delayInMs)
        {
            Queue.Add(action, delayInMs);
        }

        protected Handler ThreadHandler
        {
            get;
            set;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Queue.Dispose();
                ThreadHandler.Dispose();
            }
        }

        internal RunnableQueue Queue;
    }
}
