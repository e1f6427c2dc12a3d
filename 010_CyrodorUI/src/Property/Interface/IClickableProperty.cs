/*
 * A click enable flag and two click-action setters, one parameterless and one receiving the
 * element and EventArgs; both default useGlobalDebouncer to true.
 */
using System;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IClickableProperty
    {
        bool EnableClick { get; set; }
        void SetClickAction(Action clickAction, bool useGlobalDebouncer = true);
        void SetClickAction(Action<IUIElement, EventArgs> clickAction, bool useGlobalDebouncer = true);
    }
}
