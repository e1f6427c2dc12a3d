/*
 * Runs queued actions one after another on a thread made by the injected implementation.
 * QueueAction adds to the shared ActionQueue and wakes the loop. The loop drains the queue
 * completely, then sleeps on the auto-reset event. Dispose sets the quit flag and wakes the
 * thread, and the loop itself then disposes the queue and the event.
 */
using System;
using System.Threading;

namespace Cyrodor.UI.Threading
{
    public class ThreadQueue : IDisposable
    {
        public int ThreadIdentifier { get; }

        public ThreadQueue(SynchronizationContext synchronizationContext, IThreadQueueImpl threadQueueImpl)
        {
            context = synchronizationContext;
            this.impl = threadQueueImpl;
            // The loop starts inside the constructor, so context and impl must be assigned before
            // this line.
            ThreadIdentifier = impl.CreateAndStartThread(ExecuteActionLoop);
        }

        public void Cancel(Action action)
        {
            queue.Cancel(action);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void ExecuteActionLoop()
        {
            if (context != null)
            {
                impl.SetSynchronizationContext(context);
            }

            // A Set that comes while the queue is being drained leaves the event signalled, so the
            // next WaitOne returns at once and the new action is not missed.
            while (!quitThread)
            {
                ExcecuteActionInQueue();
                autoEvent.WaitOne();
            }
            queue.Dispose();
            autoEvent.Dispose();
        }

        public void QueueAction(Action action)
        {
            queue.QueueAction(action);
            autoEvent.Set();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Work still queued is not run; after waking, the loop sees the flag and leaves.
                quitThread = true;
                autoEvent.Set();
            }
        }

        protected virtual void ExcecuteActionInQueue()
        {
            Action action = null;
            do
            {
                action = queue.PopFirst;
                action?.Invoke();
            }
            while (action != null);
        }

        private readonly AutoResetEvent autoEvent = new AutoResetEvent(false);
        private readonly SynchronizationContext context;
        private readonly ActionQueue queue = new ActionQueue();
        private readonly IThreadQueueImpl impl;

        private bool quitThread;
    }
}
