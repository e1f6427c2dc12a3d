/*
 * Shows an Image value by choosing a loading path each time Image is set: clear the view, load
 * asynchronously through FFImageLoading, or set a resource directly. Both helpers come from
 * ServiceLocator in field initializers, so they exist before either constructor body runs.
 */
using System.Linq;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;
using FFImageLoading;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// Shows an Image (CyrodorAsyncImageView): a resource goes in at once, a URL or a transformed
    /// image loads through FFImageLoading. Setting null clears the view.
    /// </summary>
    public class ImageElement : UIElement, IImageElement
    {
        private readonly IImageImplementor imageImp = ServiceLocator.GetService<IImageImplementor>();
        private readonly IImageElementImplementor imageElementImp = ServiceLocator.GetService<IImageElementImplementor>();
        private Image image;
        private ContentMode contentMode;

        public ImageElement() : this(Style)
        {
        }

        public ImageElement(IUIElementStyleProxy style) : base(typeof(IUIElementStyleImplementor), style)
        {
        }

        public ContentMode ContentMode
        {
            get => contentMode;
            set
            {
                // Stores the mode and pushes it on every set, even when the value has not changed.
                contentMode = value;
                imageElementImp.SetContentMode(this, value);
            }
        }

        public Image Image
        {
            get => image;
            set
            {
                // The field is stored before loading starts, so the getter returns the new value
                // while an asynchronous load is still running.
                image = value;
                if (image == null)
                {
                    imageImp.RemoveFrom(this);
                }
                else if (image.Url != null)
                {
                    // A URL takes precedence over ResourceName. The transformations are copied
                    // into a list for Transform, which requires Transformations to be non-null.
                    imageImp.IntoAsync(this, ImageService.Instance.LoadUrl(image.Url).Transform(image.Transformations.ToList()));
                }
                else if (image.Transformations.Count > 0)
                {
                    // Reached only when there is no URL and at least one transformation, so the
                    // compiled resource goes through the asynchronous FFImageLoading path where
                    // the transformations are applied.
                    imageImp.IntoAsync(this, ImageService.Instance.LoadCompiledResource(image.ResourceName).Transform(image.Transformations.ToList()));
                }
                else
                {
                    // No URL and no transformations: any previous image is removed first, then the
                    // resource is set directly without FFImageLoading.
                    imageImp.RemovePrevious(this);
                    imageImp.Into(this, image.ResourceName);
                }
            }
        }
    }
}
