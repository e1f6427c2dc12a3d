/*
 * Combines the text style implementor with the edit-text style and adds no members.
 */
namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface IEditTextStyleImplementor : ITextStyleImplementor, IEditTextStyle
    {
    }
}
