/*
 * Declares contracts for legacy UI pieces: one that releases native views, a holder that builds an
 * element from a layout resource, and a timer picker and a text element that are driven through
 * their properties and callbacks.
 */
using System;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

namespace Wellelor.Core.Legacy.UIElement
{
    /// <summary>
    /// Releases the native view a legacy element made.
    /// </summary>
    public interface IViewNativeImpl
    {
        void Dispose(object nativeView);
    }

    /// <summary>
    /// A legacy screen part inflated from a layout resource.
    /// </summary>
    public interface IViewHolder
    {
        int LayoutId { set; get; }

        IUIElement CreateView();

        void Destroy();
    }
}

namespace Wellelor.Core.Legacy.Component
{
    /// <summary>
    /// Extends IDisposable, so whoever creates a picker is responsible for disposing it.
    /// </summary>
    public interface ICyrodorTimerPicker : IDisposable
    {
        bool Enabled { get; set; }

        Action<TimeSpan> TimerSetDelegate { get; set; }

        Visibility VisibilityState { get; set; }

        /// <summary>
        /// The container is typed as object, so any native parent can be passed.
        /// </summary>
        void AddToParent(object container);

        void SetTime(TimeSpan timeSpan);

        void SetTitle(string title);
    }

    public interface ICyrodorText
    {
        bool Clickable { get; set; }

        string ElementId { get; set; }

        string TextValue { get; set; }

        Visibility VisibilityState { get; set; }

        void SetClickAction(Action clickAction);
    }
}
