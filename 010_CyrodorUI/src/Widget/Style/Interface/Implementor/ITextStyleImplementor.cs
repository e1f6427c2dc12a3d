/*
 * Combines the element style implementor with the text style; the edit-text implementor extends
 * it.
 */
namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface ITextStyleImplementor : IUIElementStyleImplementor, ITextStyle
    {
    }
}
