/*
 * Font and text color pair, extended by IAttributedTextStyle.
 */
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface ITextCharacterProperty
    {
        Font Font { get; set; }
        Color TextColor { get; set; }
    }
}
