/*
 * Pairs a native cell view with its controller, exposed as ViewModel; CreateContent takes the same
 * parameters as ICellController.Create.
 */
using System;

namespace Cyrodor.UI.Widget
{
    public interface ICellViewHolder : IDisposable
    {
        ICellNativeView View { get;  }
        ICellController ViewModel { get; set; }
        void CreateContent(int height, string cellType, ICellNativeView cellView = null);
        void SetAccessibilityLabel(string label);
    }
}
