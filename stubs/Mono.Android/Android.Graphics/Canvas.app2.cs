// Stand-in for Android.Graphics.Canvas: its size (that of the bitmap it draws into), clipping and drawn bitmaps.
namespace Android.Graphics
{
    public partial class Canvas
    {
        Bitmap target;

        public int Width => target?.Width ?? 0;
        public int Height => target?.Height ?? 0;
        public Rect ClipBounds { get; private set; }
        public System.Collections.Generic.List<Bitmap> DrawnBitmaps { get; } = new System.Collections.Generic.List<Bitmap>();


        public bool ClipRect(Rect rect, Region.Op op)
        {
            ClipBounds = rect;
            return true;
        }

        public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint)
        {
            DrawCount++;
            DrawnBitmaps.Add(bitmap);
        }
    }
}
