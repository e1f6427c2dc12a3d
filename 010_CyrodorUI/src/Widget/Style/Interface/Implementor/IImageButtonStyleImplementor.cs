/*
 * Combines the element style implementor with the image-button style and adds no members.
 */
namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface IImageButtonStyleImplementor : IUIElementStyleImplementor, IImageButtonStyle
    {
    }
}
