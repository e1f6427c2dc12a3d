/*
 * Scrolling settings plus three moves: by an int delta, to an int position, or to an element, each
 * with a smooth option.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Property.Interface
{
    public interface IScrollProperty
    {
        ScrollDecelerationRate ScrollDecelerationRate { get; set; }
        bool ScrollEnabled { get; set; }
        void ScrollBy(int dx, int dy, bool smoothScroll);
        void ScrollTo(int x, int y, bool smoothScroll);
        void ScrollToElement(IUIElement element, bool smoothScroll);
    }
}
