namespace Cyrodor.UI.Threading
{
    /// <summary>
    /// The queue of the UI thread.
    /// </summary>
    public interface IUIThreadQueue : IThreadQueue
    {
    }
}
