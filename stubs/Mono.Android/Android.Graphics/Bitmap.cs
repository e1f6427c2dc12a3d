// Stand-in for Android.Graphics.Bitmap: a width and height, no pixels are drawn here.
namespace Android.Graphics
{
    public partial class Bitmap : Java.Lang.Object
    {
        public Bitmap() { }
        public Bitmap(int width, int height) { Width = width; Height = height; }
        public int Width { get; protected set; }
        public int Height { get; protected set; }
        public bool IsRecycled { get; private set; }
        public void Recycle() { IsRecycled = true; }
    }
}
