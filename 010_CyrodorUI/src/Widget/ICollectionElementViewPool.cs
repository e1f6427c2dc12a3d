/*
 * Stores a reusable-view pool size for each integer view type.
 */
using System;

namespace Cyrodor.UI.Widget
{
    public interface ICollectionElementViewPool : IDisposable
    {
        int GetPoolSize(int viewType);
        void SetPoolSize(int viewType, int size);
    }
}
