/*
 * List contract: first visible position, a scroll-state callback, invalidation, and scrolling to a
 * position with a snap position and smoothness. It also takes an adapter and updates from an
 * immutable list of cell models.
 */
using System;
using System.Collections.Immutable;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IListProperty
    {
        int FirstVisiblePosition { get; set; }
        Action<ScrollState> OnScrollStateChanged { get; set; }
        void Invalidate();
        void ScrollTo(int position, ScrollSnapPosition scrollSnapPosition, bool smooth);
        void SetAdapter(IListAdapter adapter);
        void UpdateData(IImmutableList<ICellModel> value);
    }
}
