/*
 * Exposes a RecyclerView recycled-view pool through the collection pool interface. The size getter
 * returns the current count of recycled views of a type, and the setter sets that type's maximum.
 */
using AndroidX.RecyclerView.Widget;
using static AndroidX.RecyclerView.Widget.RecyclerView;

namespace Cyrodor.UI.Widget
{
    public class CollectionViewPool : RecycledViewPool, ICollectionElementViewPool
    {
        public int GetPoolSize(int viewType)
        {
            return this.GetRecycledViewCount(viewType);
        }

        public void SetPoolSize(int viewType, int size)
        {
            this.SetMaxRecycledViews(viewType, size);
        }
    }
}
