/*
 * Joins the button style contract with the text-style implementor contract, adding no members.
 */
namespace Cyrodor.UI.Widget.Style.Interface.Implementor
{
    public interface IButtonStyleImplementor : ITextStyleImplementor, IButtonStyle
    {
    }
}
