/*
 * Converts the library's Paint into an Android Paint, copying the style, the stroke width in
 * pixels and the colour.
 */
using Android.Graphics;

using Cyrodor.UI.Graphic;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Extension
{
    public static class PaintExtension
    {
        public static Android.Graphics.Paint ToNative(this Cyrodor.UI.Graphic.Paint paint)
        {
            var nativePaint = new Android.Graphics.Paint();

            // Only Fill and Stroke set a style, and any other value leaves the new Android paint's
            // default style.
            switch (paint.Style)
            {
                case PaintStyle.Fill:
                    nativePaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                    break;
                case PaintStyle.Stroke:
                    nativePaint.SetStyle(Android.Graphics.Paint.Style.Stroke);
                    // A zero width is skipped, which keeps Android's default; otherwise dp become
                    // pixels.
                    if (paint.StrokeWidth != 0)
                    {
                        nativePaint.StrokeWidth = AndroidUtils.ConvertDpToPixels(paint.StrokeWidth);
                    }
                    break;
            }

            // The colour is set for every style.
            nativePaint.Color = paint.Color.ToNative();

            return nativePaint;
        }
    }
}
