namespace Cyrodor.UI.Threading
{
    /// <summary>
    /// The queue of the background worker thread.
    /// </summary>
    public interface IWorkerThreadQueue : IThreadQueue
    {
    }
}
