/*
 * An element holding an Image and the ContentMode used to fit it.
 */
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public interface IImageElement
        : IUIElement
    {
        ContentMode ContentMode { get; set; }
        Image Image { get; set; }
    }
}
