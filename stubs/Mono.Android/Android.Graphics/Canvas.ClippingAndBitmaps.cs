// Stand-in for Android.Graphics.Canvas: its size (that of the bitmap it draws into), clipping (as Android 9 and later allow it) and drawn bitmaps.
namespace Android.Graphics
{
    public partial class Canvas
    {
        Bitmap target;

        public int Width => target?.Width ?? 0;
        public int Height => target?.Height ?? 0;
        public Rect ClipBounds { get; private set; }
        public System.Collections.Generic.List<Bitmap> DrawnBitmaps { get; } = new System.Collections.Generic.List<Bitmap>();


        /// <summary>From Android 9 only Intersect and Difference may clip; other operations throw.</summary>
        public bool ClipRect(Rect rect, Region.Op op)
        {
            if (op != Region.Op.Intersect && op != Region.Op.Difference && Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.P)
                throw new Java.Lang.IllegalArgumentException("Invalid Region.Op - only INTERSECT and DIFFERENCE are allowed");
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
