/*
 * Mutable rectangle given by its top-left corner and size, with a hit test.
 */
namespace Cyrodor.UI.Graphic
{
    public class Rectangle
    {
        public Rectangle(float left, float top, float width, float height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public bool IsPointInside(Point point)
        {
            // Edges count as inside: for (0, 0, 10, 10), the point (10, 10) is inside.
            return point.X >= Left && point.X <= Left + Width && point.Y >= Top && point.Y <= Top + Height;
        }
    }
}
