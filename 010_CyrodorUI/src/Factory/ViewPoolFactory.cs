/*
 * Gives each caller a new, separate pool for collection element views.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Factory;

public class ViewPoolFactory : IViewPoolFactory
{
    public ICollectionElementViewPool CreateCollectionElementViewPool() => new CollectionViewPool();
}
