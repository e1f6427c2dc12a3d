/*
 * Bundles the UI and worker thread queues behind one object. Both queues must be non-null, and
 * Dispose does not dispose either of them.
 */
using System;

namespace Cyrodor.UI.Threading
{
    public class CyrodorThreads : IThreads
    {
        public CyrodorThreads(IUIThreadQueue uiThreadQueue, IWorkerThreadQueue workerThreadQueue)
        {
            Ui = uiThreadQueue ?? throw new ArgumentNullException(nameof(uiThreadQueue));
            Worker = workerThreadQueue ?? throw new ArgumentNullException(nameof(workerThreadQueue));
        }

        public IUIThreadQueue Ui { get; }

        public IWorkerThreadQueue Worker { get; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
