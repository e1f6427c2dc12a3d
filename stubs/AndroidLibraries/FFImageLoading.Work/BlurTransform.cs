// Stand-in for FFImageLoading.Work.BlurTransform (a key only; nothing is blurred).
namespace FFImageLoading.Work
{
    public partial class BlurTransform : ITransformation
    {
        public BlurTransform(int radius) { Radius = radius; }
        public int Radius { get; }
        public string Key => "BlurTransform,radius=" + Radius;
    }
}
