/*
 * Combines graphic, visibility, padding, margin and layout-parameter properties into one
 * element-style contract.
 */
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface IUIElementStyle : IGraphicProperty, IVisibilityProperty, IPaddingProperty, IMarginProperty, ILayoutParams
    {
    }
}
