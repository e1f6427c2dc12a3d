// Stand-in for Android.Graphics.ColorMatrixColorFilter: a colour filter made from a matrix.
namespace Android.Graphics
{
    public partial class ColorMatrixColorFilter : ColorFilter
    {
        public ColorMatrixColorFilter(ColorMatrix matrix) { Matrix = (float[])matrix.Array.Clone(); }

        public float[] Matrix { get; }
    }
}
