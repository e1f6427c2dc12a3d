/*
 * Joins element style, text format and text character properties in one interface.
 */
namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface ITextStyle : IUIElementStyle, ITextFormat, ITextCharacterProperty
    {
    }
}
