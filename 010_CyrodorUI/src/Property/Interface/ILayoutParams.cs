/*
 * Per-axis sizing: width and height each have an int value, a float percent and a SizeMode, and
 * each axis also has a LayoutGravity.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface ILayoutParams
    {
        int Height { get; set; }
        SizeMode HeightMode { get; set; }
        float HeightPercent { get; set; }
        LayoutGravity HorizontalLayoutGravity { get; set; }
        LayoutGravity VerticalLayoutGravity { get; set; }
        int Width { get; set; }
        SizeMode WidthMode { get; set; }
        float WidthPercent { get; set; }
    }
}
