/*
 * Scroll styling flags for hiding the scroll bar and enabling overscroll.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface IScrollStyle
        : IUIElementStyle
    {
        bool HideScrollBar { get; set; }
        bool OverscrollEnabled { get; set; }
    }
}
