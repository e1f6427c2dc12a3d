/*
 * A SynchronizationContext that sends Post callbacks to the worker queue; work posted through it,
 * such as await continuations captured there, resumes on the worker thread.
 */
using System.Threading;

namespace Cyrodor.UI.Threading
{
    public sealed class WorkerSyncContext : SynchronizationContext
    {
        public WorkerSyncContext(IWorkerThreadQueue workerQueue)
        {
            this.queue = workerQueue;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            queue.Post(() => d(state));
        }

        private readonly IWorkerThreadQueue queue;
    }
}
