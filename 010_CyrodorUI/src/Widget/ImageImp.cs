/*
 * Runs image operations on a CyrodorAsyncImageView. They create a blur transformation, load a
 * drawable resource by name, and start an FFImageLoading task on the view. They also cancel the
 * view's load and load a null file into it, or clear its bitmap and drawable.
 */
using Android.Graphics.Drawables;
using Android.Widget;
using FFImageLoading.Work;
using FFImageLoading;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Widget
{
    public class ImageImp : IImageImplementor
    {
        public ITransformation Blur(int blurRadius)
        {
            return new BlurTransform(blurRadius);
        }

        public void Into(IImageElement imageElement, string resourceName)
        {
            // Every method here casts the native element to CyrodorAsyncImageView and throws for
            // any other view.
            var imageView = (CyrodorAsyncImageView)imageElement.NativeElement;

            // GetIdentifier returns 0 when the app package has no drawable with that name; the
            // view is then left unchanged.
            var resId = imageView.Context.Resources.GetIdentifier(resourceName, "drawable", imageView.Context.PackageName);
            if (resId != 0)
            {
                var resDrawable = imageView.Context.Resources.GetDrawable(resId, imageView.Context.Theme);
                imageView.SetImageDrawable(resDrawable);
            }
        }

        public void IntoAsync(IImageElement imageElement, TaskParameter currentTask)
        {
            var nativeView = (CyrodorAsyncImageView)imageElement.NativeElement;
            nativeView.LoadImage(currentTask);

        }

        public void RemoveFrom(IImageElement imageElement)
        {
            var imageView = (CyrodorAsyncImageView)imageElement.NativeElement;

            // The view's own load task is cancelled first, then ImageService loads a null file
            // into the same view.
            imageView.CancelImageLoadTask();
            ImageService.Instance.LoadFile(null).Into(imageView);
        }

        public void RemovePrevious(IImageElement imageElement)
        {
            var imageView = (CyrodorAsyncImageView)imageElement.NativeElement;

            imageView.SetImageBitmap(null);
            imageView.SetImageDrawable((Drawable)null);
        }
    }
}
