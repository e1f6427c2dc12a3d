/*
 * Combines the element style implementor with the scroll style and adds no members.
 */
namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface IScrollStyleImplementor : IUIElementStyleImplementor, IScrollStyle
    {
    }
}
