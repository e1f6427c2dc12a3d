/*
 * Joins the element contract, button style and text properties in one type.
 */
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;
namespace Cyrodor.UI.Widget
{
    public interface IButtonElement : IUIElement, IButtonStyle, ITextProperty
    {
    }
}
