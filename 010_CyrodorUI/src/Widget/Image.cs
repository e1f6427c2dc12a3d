using System.Collections.Generic;
using FFImageLoading.Work;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// An image to show: a drawable resource name or a URL, with the transformations to apply.
    /// </summary>
    public class Image
    {
        public string ResourceName { get; set; }
        public string Url { get; set; }
        public IList<ITransformation> Transformations { get; } = new List<ITransformation>();

        public void AddTransform(ITransformation transformation)
        {
            Transformations.Add(transformation);
        }
    }
}
