/*
 * Base contract for UI elements. It gathers style, accessibility, enabled state, clicks, position,
 * frame, native access and disposal. It adds a read-only parent, an absolute-positioning switch, a
 * hook called once the element is added to the native view, and methods that apply layout
 * parameters and styles.
 */
using System;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;

namespace Cyrodor.UI.Widget
{
    public interface IUIElement
        : IUIElementStyle,
          IAccessibilityProperty,
          IEnabled,
          IClickableProperty,
          IPositionProperty,
          IFrameProperty,
          INativeProperty,
          IDisposable
    {
        IUIElementContainer Parent { get; }
        bool UseAbsolutePositioning { get; set; }
        void AddedToNativeView();
        void ApplyLayoutParams(ILayoutParams layoutParams);
        void ApplyStyle(IUIElementStyleProxy style);
    }
}
