/*
 * Combines the element style implementor with the seek-bar style and adds no members.
 */
namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface ISeekBarStyleImplementor : IUIElementStyleImplementor, ISeekBarStyle
    {
    }
}
