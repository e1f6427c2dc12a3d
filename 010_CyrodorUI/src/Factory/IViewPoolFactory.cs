using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Factory
{
    /// <summary>
    /// A pool returned here can be passed to several collections through ShareViewPool.
    /// </summary>
    public interface IViewPoolFactory
    {
        /// <summary>
        /// Creates a collection element view pool.
        /// </summary>
        /// <returns>The collection element view pool.</returns>
        ICollectionElementViewPool CreateCollectionElementViewPool();
    }
}
