/*
 * Disposable style implementor bound to a settable target element.
 */
using System;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface IUIElementStyleImplementor
        : IUIElementStyle, IDisposable
    {
        IUIElement Element { get; set; }
    }
}
