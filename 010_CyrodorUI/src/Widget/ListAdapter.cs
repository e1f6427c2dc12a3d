/*
 * Supplies native cell views for a list by row position. Cell controllers are built through a
 * factory function and reused through the views passed in. When there is a next page, one extra
 * row past the items becomes a loading cell, and showing that row requests the next page.
 * Controllers for non-reusable models are cached per model, so those rows keep their own view.
 * Highlighting runs on the UI thread queue: a single initial position, or every cell while
 * SelectAllCells is set, is highlighted as the cell binds, and each click moves the highlight.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Threading;

namespace Cyrodor.UI.Widget
{
    public class ListAdapter : IListAdapter
    {
        /// <summary>
        /// Passed as the reuse identifier for models whose Reusable flag is false.
        /// </summary>
        public const string NOT_REUSABLE_CELL_TYPE = null;

        /// <summary>
        /// Every controller this adapter creates is stored here so ClearCellControllers can dispose
        /// it.
        /// </summary>
        private readonly List<ICellController> cellControllers = new List<ICellController>();
        /// <summary>
        /// Keyed by the item model, so the same non-reusable model always gets back the same
        /// controller.
        /// </summary>
        private readonly Dictionary<IListItemData, ICellController> notReusableCells =
            new Dictionary<IListItemData, ICellController>();

        private readonly Func<ICellModel, float> getHeightForRow;
        private Func<ICellModel, ICellController> createViewModelFunc;
        private IImmutableList<ICellModel> itemList;
        private LoadingCellController loadingCellController;
        private bool pagingEnabled;
        /// <summary>
        /// Cells currently shown as selected, so the next click can deselect them.
        /// </summary>
        private List<IHighlightableCell> previouslyHighlightedCells = new List<IHighlightableCell>();
        private IUIThreadQueue uiThread;

        public ListAdapter(Func<ICellModel, ICellController> aCreateViewModelFunc, Func<ICellModel, float> heightForRow)
        {
            createViewModelFunc = aCreateViewModelFunc;
            getHeightForRow = heightForRow;
            uiThread = ServiceLocator.GetService<IUIThreadQueue>();
        }

        public IAnimatedListSelector AnimatedSelector { get; set; }

        /// <summary>
        /// A null value is ignored, and the previous factory stays in use.
        /// </summary>
        public Func<ICellModel, ICellController> CreateCellViewModel
        {
            get => createViewModelFunc;
            set
            {
                if (value != null)
                {
                    createViewModelFunc = value;
                }
            }
        }

        public IUIElement EmptyElement { get; set; }

        public Action GetNextPage { get; set; }

        public bool HasNextPage { get; set; }

        public bool HighlightSelection { get; set; }

        /// <summary>
        /// -1 means no initial highlight. ApplyInitialHighlight sets it back to -1 after use, so it
        /// fires only once.
        /// </summary>
        public int InitialHighlightPosition { get; set; } = -1;

        public IImmutableList<ICellModel> ItemList
        {
            get => itemList;
            set
            {
                // When paging, the highlight list is kept so highlights survive pages being
                // appended. The list is cleared without calling OnCellDeselection.
                itemList = value;
                if (!pagingEnabled)
                {
                    previouslyHighlightedCells.Clear();
                }
            }
        }

        public bool PagingEnabled
        {
            get => this.pagingEnabled;
            set
            {
                this.pagingEnabled = value;
                // A fresh loading cell is built each time this is set, whatever the value.
                loadingCellController = new LoadingCellController();
                loadingCellController.Create(LoadingCellController.Height, null, null);
            }
        }

        public bool SelectAllCells { get; set; }

        public void ClearCellControllers()
        {
            foreach (var cell in cellControllers)
            {
                cell.Dispose();
            }

            cellControllers.Clear();
            notReusableCells.Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Indexes ItemList directly, so the position must be below Count; the loading row is not
        /// covered.
        /// </summary>
        public float GetCellHeight(int position)
        {
            return getHeightForRow(ItemList[position]);
        }

        public ICellNativeView GetCellView(ICellNativeView reusableCellView, int position)
        {
            ICellController cellController = null;
            // The loading row is handled first, and ItemList is not read for it.
            var loaderCellView = GetLoadingCellView(position);
            if (loaderCellView != null)
            {
                return loaderCellView;
            }

            var cellModel = ItemList.ElementAt(position);
            if (!cellModel.Reusable)
            {
                // A cached controller's view is returned as it is, without binding the model
                // again.
                this.notReusableCells.TryGetValue(cellModel, out cellController);
                if (cellController != null)
                {
                    return cellController.CellView;
                }
            }

            var cellView = reusableCellView;

            //crate a cell controller if there is no reusable type
            if (cellView?.CellController == null)
            {
                // This runs when no view was passed in, or when the given view has no controller
                // yet.
                cellController = createViewModelFunc(cellModel);
                // The height is cast to int, which truncates: 44.7 becomes 44.
                cellController.Create(
                    (int)getHeightForRow(cellModel),
                    cellModel.Reusable ? cellModel.ItemType.ToString() : NOT_REUSABLE_CELL_TYPE,
                    cellView);
                cellControllers.Add(cellController);
                cellView = cellController.CellView;
                if (!cellModel.Reusable)
                {
                    this.notReusableCells.Add(cellModel, cellController);
                }
            }
            else
            {
                cellController = cellView.CellController;
            }

            if (reusableCellView != null)
            {
                // Called whenever a view was passed in, even if a controller was just created for
                // it above.
                cellController.OnCellBeingReused();
            }

            cellController.SetCellModel(cellModel);
            // Posted so the highlight is applied after this call returns and the view has been
            // bound; the closure captures this row's position.
            uiThread.Post(() => ApplyInitialHighlight(cellController, position));
            return cellView;
        }

        /// <summary>
        /// Also updates the empty element as a side effect. With 20 items and HasNextPage set, this
        /// returns 21; row 20 is the loading cell.
        /// </summary>
        public int GetItemCount()
        {
            AdjustEmptyViewVisibility();

            if (this.HasNextPage)
            {
                if (ItemList?.Count > 0)
                {
                    return ItemList.Count + 1;
                }
            }

            return ItemList?.Count ?? 0;
        }

        public void OnItemClick(ICellNativeView cellView)
        {
            // Turned off so that later bindings stop highlighting every cell.
            SelectAllCells = false;
            cellView.CellController.OnCellClick();
            HighlightCell(cellView);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearCellControllers();

                previouslyHighlightedCells.Clear();
                previouslyHighlightedCells = null;
                GetNextPage = null;
                this.cellControllers.Clear();
                this.itemList = null;
                this.uiThread = null;
            }
        }

        /// <summary>
        /// A null ItemList hides the empty element; only a non-null list with no items shows it.
        /// </summary>
        private void AdjustEmptyViewVisibility()
        {
            if (EmptyElement != null)
            {
                if (ItemList == null || ItemList.Count > 0)
                {
                    EmptyElement.Visibility = Visibility.Gone;
                }
                else
                {
                    EmptyElement.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Selection needs HighlightSelection plus either the initial position or SelectAllCells.
        /// The AnimatedSelector notification and the reset to -1 happen for the initial position
        /// even when HighlightSelection is off.
        /// </summary>
        private void ApplyInitialHighlight(ICellController cellController, int position)
        {
            if (cellController is IHighlightableCell cell)
            {
                if (HighlightSelection && (position == InitialHighlightPosition || SelectAllCells))
                {
                    {
                        cell.OnCellSelection();
                        previouslyHighlightedCells.Add(cell);
                    }
                }
            }

            if (position == InitialHighlightPosition)
            {
                InitialHighlightPosition = -1;
                AnimatedSelector?.SelectedCell(cellController.CellView);
            }
        }

        private ICellNativeView GetLoadingCellView(int position)
        {
            if (ShouldShowLoader(position))
            {
                // Each time the loading row is requested, the next page is requested as well.
                GetNextPage?.Invoke();
                return loadingCellController.CellView;
            }

            return null;
        }

        /// <summary>
        /// The animated selector is told about every click. The selection highlight applies only to
        /// controllers that implement IHighlightableCell, and only while HighlightSelection is on;
        /// every cell highlighted before is deselected first.
        /// </summary>
        private void HighlightCell(ICellNativeView cellView)
        {
            AnimatedSelector?.SelectedCell(cellView);
            if (!(cellView.CellController is IHighlightableCell cell))
            {
                return;
            }

            if (HighlightSelection)
            {
                foreach (var item in previouslyHighlightedCells)
                {
                    item.OnCellDeselection();
                }

                previouslyHighlightedCells.Clear();
                cell.OnCellSelection();
                previouslyHighlightedCells.Add(cell);
            }
        }

        private bool ShouldShowLoader(int position)
        {
            // True only for the row just past the last item, and only when there is at least one
            // item.
            return ItemList?.Count > 0 && position == ItemList.Count;
        }
    }
}
