// Stand-in for Android.Graphics.Canvas: records what is drawn on it (text, rectangles, circles, paths) instead of drawing.
using System.Collections.Generic;

namespace Android.Graphics
{
    public partial class Canvas : Java.Lang.Object
    {
        public Canvas() { }
        public Canvas(Bitmap bitmap) { target = bitmap; }

        public List<string> DrawnText { get; } = new List<string>();
        public int DrawCount { get; private set; }

        /// <summary>
        /// Always returns 1 and keeps no stack, whereas Android returns the save count before the
        /// push and Restore pops it.
        /// </summary>
        public int Save() => 1;
        public void Restore() { }
        public void Translate(float dx, float dy) { }
        public void DrawRect(Rect rect, Paint paint) => DrawCount++;
        public void DrawCircle(float cx, float cy, float radius, Paint paint) => DrawCount++;
        public void DrawPath(Path path, Paint paint) => DrawCount++;
        public void DrawText(string text, float x, float y, Paint paint)
        {
            DrawCount++;
            DrawnText.Add(text);
        }
    }
}
