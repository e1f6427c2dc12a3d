/*
 * A mutable float coordinate pair, as passed with touch events and anchor positions.
 */
namespace Cyrodor.UI.Graphic
{
    public class Point
    {
        public Point(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }
}
