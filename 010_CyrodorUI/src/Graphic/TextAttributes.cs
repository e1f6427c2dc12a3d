/*
 * Font, underline flag and colour applied to a piece of text.
 */
namespace Cyrodor.UI.Graphic
{
    public class TextAttributes
    {
        public Font Font { get; set; }
        public bool IsUnderline { get; set; }
        public Color TextColor { get; set; }
    }
}
