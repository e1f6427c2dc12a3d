/*
 * Pairs a path with the paint used to draw it.
 */
namespace Cyrodor.UI.Graphic
{
    public class ShapeLayer
    {
        public Path Path { get; set; }
        public Paint Paint { get; set; }
    }
}
