/*
 * Native cell view holding a settable back-reference to its controller, mirroring
 * ICellController.CellView.
 */
using System;

namespace Cyrodor.UI.Widget
{
    public interface ICellNativeView : IDisposable
    {
        ICellController CellController { get; set; }
        void SetEnabled(bool enabled);
    }
}
