/*
 * Implementor-side click contract: the same setters as IClickableProperty but without
 * useGlobalDebouncer, and disposable through IPropertyImplementor.
 */
using System;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface.Implementor
{
    public interface IClickablePropertyImp : IPropertyImplementor, IDisposable
    {
        bool EnableClick { get; set; }

        void SetClickAction(Action clickAction);
        void SetClickAction(Action<IUIElement, EventArgs> clickAction);
    }
}
