/*
 * Style, stroke width and colour for drawing; the colour defaults to black.
 */
namespace Cyrodor.UI.Graphic
{
    public class Paint
    {
        public PaintStyle Style { get; set; }
        public float StrokeWidth { get; set; }
        public Color Color { get; set; } = Color.BLACK;
    }
}
