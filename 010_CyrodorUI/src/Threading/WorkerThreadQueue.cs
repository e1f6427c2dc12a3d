/*
 * Queue backed by its own LooperThread, which carries a WorkerSyncContext pointing back at this
 * queue.
 */
using Android.OS;

namespace Cyrodor.UI.Threading
{
    public class WorkerThreadQueue : BaseThreadQueue, IWorkerThreadQueue
    {
        public WorkerThreadQueue()
        {
            var syncContext = new WorkerSyncContext(this);

            thread = new LooperThread("WorkerThread")
            {
                Context = syncContext
            };
            thread.Start();

            // Reading Looper after Start waits for the thread to prepare its looper, and
            // ThreadIdentifier waits for Run as well, so both values are valid here.
            ThreadHandler = new Handler(thread.Looper);
            ThreadId = thread.ThreadIdentifier;
            this.Queue = new RunnableQueue(ThreadHandler);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Quitting ends the looper, so the thread stops after its current message;
                // base.Dispose then tears down the queue and handler.
                thread?.Quit();
                thread?.Dispose();
            }

            base.Dispose(disposing);
        }

        private readonly LooperThread thread;
    }
}
