/*
 * Mutable width and height as a value type, so each copy changes independently.
 */
namespace Cyrodor.UI.Graphic
{
    public struct Size
    {
        public Size(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; set; }
        public float Height { get; set; }
    }
}
