/*
 * Exposes two queues: one for the UI thread and one for workers.
 */
namespace Cyrodor.UI.Threading
{
    public interface IThreads
    {
        IUIThreadQueue Ui { get; }

        IWorkerThreadQueue Worker { get; }
    }
}
