/*
 * Disposable holder that creates and returns a UI element on request.
 */
using System;

namespace Cyrodor.UI.Widget
{
    public interface IViewHolder : IDisposable
    {
        IUIElement CreateView();
    }
}
