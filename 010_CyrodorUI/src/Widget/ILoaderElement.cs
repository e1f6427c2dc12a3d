/*
 * Joins the element contract with the loader style in one type.
 */
using Cyrodor.UI.Widget.Style.Interface;
namespace Cyrodor.UI.Widget
{
    public interface ILoaderElement : IUIElement, ILoaderStyle
    {
    }
}
