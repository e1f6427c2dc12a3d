/*
 * Orientation and colours of a gradient; the list starts empty, not null.
 */
using System.Collections.Generic;

namespace Cyrodor.UI.Graphic
{
    public class GradientInfo
    {
        public GradientOrientation Orientation { get; set; }
        public IList<Color> ColorList { get; set; } = new List<Color>();
    }
}
