/*
 * Supplies the loading row of a list. Create builds a cell of the given height that holds a
 * centred loader, and links the cell's native view back to this controller. Clicks forward that
 * native view to OnCellClickAction.
 */
using System;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// The paging row at the end of a list: a cell with a loader in its centre.
    /// </summary>
    public class LoadingCellController : ICellController
    {
        private UICellElement cell;

        /// <summary>
        /// Shared default of 60; Create uses its own height argument instead.
        /// </summary>
        public static int Height { get; set; } = 60;

        public ICellNativeView CellView { get; private set; }

        public Action<ICellNativeView> OnCellClickAction { private get; set; }

        public void Create(int height, string cellType, ICellNativeView cellview = null)
        {
            cell = new UICellElement(height);
            cell.AddChild(new LoaderElement
            {
                HorizontalLayoutGravity = LayoutGravity.Center,
                VerticalLayoutGravity = LayoutGravity.Center
            });
            CellView = (ICellNativeView)cell.NativeElement;
            CellView.CellController = this;
        }

        /// <summary>
        /// The row has no model, so reuse and SetCellModel have nothing to update.
        /// </summary>
        public void OnCellBeingReused()
        {
        }

        public void OnCellClick()
        {
            OnCellClickAction?.Invoke(CellView);
        }

        public void SetCellModel(ICellModel cellModel)
        {
        }

        /// <summary>
        /// Clears the references so a second call does nothing further.
        /// </summary>
        public void Dispose()
        {
            cell?.Dispose();
            cell = null;
            CellView = null;
        }
    }
}
