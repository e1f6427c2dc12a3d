/*
 * Applies image settings to the element's native ImageView, which each method casts to directly.
 * Content modes map to scale types, and unlisted modes leave the scale type unchanged. TopLeft
 * uses the matrix type with an identity matrix, which draws the image unscaled from the view's
 * top-left corner.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public class ImageElementImp : IImageElementImplementor
    {
        public void EmptyImageView(IImageElement imageElement)
        {
            var imageView = (ImageView)imageElement.NativeElement;
            imageView.SetImageBitmap(null);
            imageView.SetImageDrawable((Drawable)null);
        }

        public void SetContentMode(IImageElement imageElement, ContentMode contentMode)
        {
            var imageView = (ImageView)imageElement.NativeElement;

            switch (contentMode)
            {
                case ContentMode.AspectFit:
                    imageView.SetScaleType(ImageView.ScaleType.FitCenter);
                    break;

                case ContentMode.AspectFill:
                    imageView.SetScaleType(ImageView.ScaleType.CenterCrop);
                    break;

                case ContentMode.Fill:
                    imageView.SetScaleType(ImageView.ScaleType.FitXy);
                    break;

                case ContentMode.Center:
                    // CenterInside only scales an image down to fit; a smaller image keeps its own
                    // size and is centered.
                    imageView.SetScaleType(ImageView.ScaleType.CenterInside);
                    break;

                case ContentMode.TopLeft:
                    imageView.SetScaleType(ImageView.ScaleType.Matrix);
                    imageView.ImageMatrix = new Matrix();
                    break;
                default:
                    break;
            }
        }
    }
}
