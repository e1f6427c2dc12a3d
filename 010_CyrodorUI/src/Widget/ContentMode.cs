/*
 * Options for how an image is scaled or placed inside its element's bounds.
 */
namespace Cyrodor.UI.Widget
{
    public enum ContentMode
    {
        AspectFit,
        AspectFill,
        Fill,
        Center,
        TopLeft
    }
}
