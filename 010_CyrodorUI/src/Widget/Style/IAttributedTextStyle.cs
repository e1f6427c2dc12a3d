/*
 * Text character style, meaning font and color, with an added underline flag.
 */
using Cyrodor.UI.Widget.Style.Interface;

namespace Cyrodor.UI.Widget.Style
{
    public interface IAttributedTextStyle : ITextCharacterProperty
    {
        bool IsUnderline { get; set; }
    }
}
