/*
 * Four gradient directions, two along an axis then two diagonal; TopBottom is the default.
 */
namespace Cyrodor.UI.Graphic
{
    public enum GradientOrientation 
    { 
        TopBottom,
        LeftRight,
        TopLeftBottomRight,
        BottomLeftTopRight
    }
}
