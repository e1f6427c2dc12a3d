/*
 * Image-element operations that take the target explicitly: clearing its image and setting its
 * content mode.
 */
namespace Cyrodor.UI.Widget
{
    public interface IImageElementImplementor
    {
        void EmptyImageView(IImageElement imageElement);
        void SetContentMode(IImageElement imageElement, ContentMode contentMode);
    }
}
