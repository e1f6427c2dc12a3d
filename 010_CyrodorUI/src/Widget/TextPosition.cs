/*
 * Four sides on which text can sit relative to another item.
 */
namespace Cyrodor.UI.Widget
{
    public enum TextPosition
    {
        Right,
        Left,
        Bottom,
        Top,
    }
}
