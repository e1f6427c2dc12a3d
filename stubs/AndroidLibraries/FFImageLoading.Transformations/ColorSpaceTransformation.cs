// Stand-in for FFImageLoading.Transformations.ColorSpaceTransformation (a key only).
namespace FFImageLoading.Transformations
{
    public partial class ColorSpaceTransformation : Work.ITransformation
    {
        public ColorSpaceTransformation(float[][] rgbawMatrix) { Matrix = rgbawMatrix; }
        public float[][] Matrix { get; }
        /// <summary>
        /// The key here ignores the matrix, unlike FFImageLoading's, which includes it.
        /// </summary>
        public string Key => "ColorSpaceTransformation";
    }
}
