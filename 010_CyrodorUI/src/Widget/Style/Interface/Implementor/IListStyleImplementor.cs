/*
 * Combines the element style implementor with the list style and adds no members.
 */
namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface IListStyleImplementor : IUIElementStyleImplementor, IListStyle
    {
    }
}
