/*
 * Stores an item's images as DataOption and ImageData pairs.
 */
using System.Collections.Generic;
using System.Linq;
using Communication.Wellelor;

namespace Wellelor.Core.Data.Model
{
    /// <summary>
    /// The images of one item, one per size or kind.
    /// </summary>
    public class ImageResource
    {
        public ImageResource(IEnumerable<KeyValuePair<DataOption, ImageData>> images)
        {
            // ToList runs the incoming sequence once. Without it, a lazy Select from From would be
            // re-evaluated, and build new ImageData objects, on every enumeration of Images.
            Images = images.ToList();
        }

        public IEnumerable<KeyValuePair<DataOption, ImageData>> Images { get; }

        /// <summary>
        /// A null resource gives an empty set. Each image is keyed by its Id and keeps only its
        /// Uri.
        /// </summary>
        public static ImageResource From(Communication.Wellelor.Model.Resource resource)
        {
            return new ImageResource(resource?.Images.Select(image => new KeyValuePair<DataOption, ImageData>(image.Id, new ImageData { Uri = image.Uri }))
                                     ?? Enumerable.Empty<KeyValuePair<DataOption, ImageData>>());
        }
    }
}
