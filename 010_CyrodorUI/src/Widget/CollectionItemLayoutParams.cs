/*
 * Plain holder of an item's width and height, each paired with the SizeMode that qualifies it.
 */
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public class CollectionItemLayoutParams
    {
        public int Width { get; set; }
        public SizeMode WidthMode { get; set; }
        public int Height { get; set; }
        public SizeMode HeightMode { get; set; }
    }
}
