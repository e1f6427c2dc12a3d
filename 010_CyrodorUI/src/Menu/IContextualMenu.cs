/*
 * Declares a disposable contextual menu with an anchor, a content view, background and fade
 * colors, and a write-only canvas. ShowMenu and HideMenu(isAnimated) are declared alongside a
 * read-only IsHidden flag, and OnMenuHidden is a plain EventHandler event.
 */
using System;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Menu
{
    public interface IContextualMenu : IDisposable
    {
        IUIElementContainer ContextualMenuContainer { get; }

        bool IsHidden { get; }

        IAnchor Anchor { get; set; }

        Color BackgroundColor { get; set; }

        IUIElement ContextualMenuView { get; set; }

        Color FadeColor { get; set; }

        IUIElementContainer MenuCanvas { set; }
        event EventHandler OnMenuHidden;
        void HideMenu(bool isAnimated);
        void Reset();
        void ShowMenu();
    }
}
