/*
 * Scrollable container combining scroll style and scroll properties; snapping is switched on or
 * off with an item size, padding and item count.
 */
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;

namespace Cyrodor.UI.Widget
{
    public interface IScrollElement
        : IUIElementContainer,
          IScrollStyle,
          IScrollProperty
    {
        void SetSnappingEnabled(bool enable, int itemSize, int padding, int itemCount);
    }
}
