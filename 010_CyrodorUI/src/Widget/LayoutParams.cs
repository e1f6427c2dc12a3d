/*
 * Holds a layout request for width and height. Each axis is either a fixed size or a percentage,
 * and the setter called last decides which one. For example, setting Width = 100 and then
 * WidthPercent = 0.5 leaves WidthMode as Percent, while Width still returns the stored 100.
 */
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public class LayoutParams : ILayoutParams
    {
        private int height;
        private float heightPercent;
        private int width;
        private float widthPercent;

        public int Height
        {
            get => height;
            set
            {
                height = value;
                HeightMode = SizeMode.Fix;
            }
        }

        /// <summary>
        /// This can also be set directly, which changes the mode without changing either stored
        /// value.
        /// </summary>
        public SizeMode HeightMode { get; set; }

        public float HeightPercent
        {
            get => heightPercent;
            set
            {
                heightPercent = value;
                HeightMode = SizeMode.Percent;
            }
        }

        public LayoutGravity HorizontalLayoutGravity { get; set; }

        public LayoutGravity VerticalLayoutGravity { get; set; }

        public int Width
        {
            get => width;
            set
            {
                width = value;
                WidthMode = SizeMode.Fix;
            }
        }

        public SizeMode WidthMode { get; set; }

        public float WidthPercent
        {
            get => widthPercent;
            set
            {
                widthPercent = value;
                WidthMode = SizeMode.Percent;
            }
        }
    }
}
