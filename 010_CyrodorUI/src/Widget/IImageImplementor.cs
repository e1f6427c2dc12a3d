/*
 * Uses FFImageLoading types to load a named resource or a TaskParameter into an image element, to
 * remove current or previous images, and to create blur transformations.
 */
using FFImageLoading.Work;

namespace Cyrodor.UI.Widget
{
    public interface IImageImplementor
    {
        ITransformation Blur(int blurRadius);
        void Into(IImageElement imageElement, string resourceName);
        void IntoAsync(IImageElement imageElement, TaskParameter currentTask);
        void RemoveFrom(IImageElement imageElement);
        void RemovePrevious(IImageElement imageElement);
    }
}
