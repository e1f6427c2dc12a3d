/*
 * Feeds an immutable list of cell models to a native list. It reports the item count and the cell
 * height for each position, and builds or reuses cell views for positions. Cell controllers come
 * from the settable CreateCellViewModel factory. It also tracks paging, selection highlighting,
 * the empty-state element and item clicks.
 */
using System;
using System.Collections.Immutable;
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Widget
{
    public interface IListAdapter : IDisposable
    {
        IAnimatedListSelector AnimatedSelector { get; set; }
        Func<ICellModel, ICellController> CreateCellViewModel { get; set; }
        IUIElement EmptyElement { get; set; }
        Action GetNextPage { get; set; }
        bool HasNextPage { get; set; }
        bool HighlightSelection { get; set; }
        int InitialHighlightPosition { get; set; }
        IImmutableList<ICellModel> ItemList { get; set; }
        bool PagingEnabled { get; set; }
        bool SelectAllCells { get; set; }

        void ClearCellControllers();
        float GetCellHeight(int position);
        ICellNativeView GetCellView(ICellNativeView reusableNativeCell, int position);
        int GetItemCount();
        void OnItemClick(ICellNativeView sender);
    }
}
