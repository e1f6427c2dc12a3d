/*
 * Loader style adding a single color to the element style.
 */
namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface ILoaderStyle :
        IUIElementStyle
    {
        Graphic.Color Color { get; set; }
    }
}
