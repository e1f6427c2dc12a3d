// Stand-in for Android.Graphics.PointF (a pair of floats).
namespace Android.Graphics
{
    public partial class PointF : Java.Lang.Object
    {
        public PointF() { }
        public PointF(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}
