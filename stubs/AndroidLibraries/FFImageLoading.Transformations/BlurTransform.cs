// Stand-in for FFImageLoading.Transformations.BlurTransform (a key only; nothing is blurred).
namespace FFImageLoading.Transformations
{
    public partial class BlurTransform : Work.ITransformation
    {
        public BlurTransform(int radius) { Radius = radius; }
        public int Radius { get; }
        public string Key => "BlurTransform,radius=" + Radius;
    }
}
