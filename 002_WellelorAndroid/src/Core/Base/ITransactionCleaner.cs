namespace Wellelor.Core.Base.Http.data.adapter.piano
{
    /// <summary>
    /// Clears what is left of unfinished purchase transactions; the app has none to clear.
    /// </summary>
    public interface ITransactionCleaner
    {
    }

    public class EmptyTransactionCleaner : ITransactionCleaner
    {
    }
}
