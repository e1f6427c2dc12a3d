/*
 * Extends a listable model with a next-page action and a flag saying whether more pages exist.
 */
using System;

namespace Cyrodor.UI.ViewModel
{
    public interface IPaginatedModel<T> : IListable<T>
    {
        Action GetNextPage { get; }
        bool HasNextPage { get; }
    }
}
