/*
 * Drives one list cell's native view: Create takes a height, a cell type and an optional existing
 * view, SetCellModel binds data, and click and reuse hooks follow.
 */
using System;

namespace Cyrodor.UI.Widget
{
    public interface ICellController : IDisposable
    {
        ICellNativeView CellView { get; }
        Action<ICellNativeView> OnCellClickAction { set; }
        void Create(int height, string cellType, ICellNativeView cellview = null);
        void OnCellBeingReused();
        void OnCellClick();
        void SetCellModel(ICellModel cellModel);
    }
}
