/*
 * Combines the element style implementor with the toggle style and adds no members.
 */
namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface IToggleStyleImplementor : IUIElementStyleImplementor, IToggleStyle
    {
    }
}
