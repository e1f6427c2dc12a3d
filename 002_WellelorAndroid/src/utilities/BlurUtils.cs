/*
 * Builds a faded background from a bitmap: small images are scaled up first, then blurred, then
 * desaturated and made translucent with one color matrix. Each intermediate bitmap is recycled
 * once it is replaced, unless it is the caller's original or the step's output; the original is
 * never recycled here. Any exception is logged and yields null.
 */
using System;
using Android.Graphics;
using Android.Renderscripts;
using Cyrodor.UI.Logging;
using Cyrodor.UI.Utils;
using Math = System.Math;

namespace Wellelor.Android.utilities;

public class BlurUtils
{
    public static Bitmap BlurBitmap(BgConfig bgConfig, Bitmap original)
    {
        Bitmap bitmap = null;
        try
        {
            bitmap = original;
            // Cache policy
            bool useSmallCache = bgConfig.UseSmallCache;
            if (useSmallCache && bgConfig.SmallCacheMinRes > 0)
            {
                // Resize image to a more manageable size
                int biggerRes = Math.Max(bitmap.Width, bitmap.Height);
                // Only enlarges: a longest side of 200 with minimum 400 gives scale 2, so 200x100
                // becomes 400x200, and larger images pass unchanged.
                if (biggerRes < bgConfig.SmallCacheMinRes)
                {
                    float scale = (float) bgConfig.SmallCacheMinRes / biggerRes;
                    var scaleWidth = (int) Math.Round((double) (bitmap.Width * scale));
                    var scaleHeight = (int) Math.Round((double) (bitmap.Height * scale));
                    Bitmap toScale = bitmap;
                    bitmap = Bitmap.CreateScaledBitmap(toScale, scaleWidth, scaleHeight, true);
                    if (toScale != original && toScale != bitmap)
                    {
                        toScale.Recycle();
                        toScale.Dispose();
                    }
                }
            }

            // Blur !!!
            if (bgConfig.BlurRadius > 0)
            {
                RenderScript rs = bgConfig.RenderScript;
                // Uses the RenderScript overload when one is configured, otherwise the other
                // BitmapUtils blur.
                Bitmap blurred = rs != null
                    ? (Bitmap) BitmapUtils.Blur(rs, bitmap, bgConfig.BlurRadius)
                    : (Bitmap) BitmapUtils.Blur(bitmap, bgConfig.BlurRadius, Bitmap.Config.Argb8888);
                if (bitmap != original && bitmap != blurred)
                {
                    bitmap.Recycle();
                    bitmap.Dispose();
                }

                bitmap = blurred;
            }

            // Saturate && apply alpha !!!
            var colorMatrix = new ColorMatrix();
            colorMatrix.SetSaturation(bgConfig.Saturation);
            var colorScale = new ColorMatrix();
            colorScale.SetScale(1, 1, 1, bgConfig.Alpha);
            // PostConcat applies the alpha scale after saturation; with Alpha 0.2 an opaque pixel
            // ends near alpha 51.
            colorMatrix.PostConcat(colorScale);


            var filter = new ColorMatrixColorFilter(colorMatrix);
            Bitmap t12 = (Bitmap) BitmapUtils.ApplyColorFilter(bitmap, filter);

            if (bitmap != original && bitmap != t12)
            {
                bitmap.Recycle();
                bitmap.Dispose();
            }

            bitmap = t12;
            return bitmap;
        }
        catch (Exception e)
        {
            Logs.Error(e.ToString(), "wellelor_ui");
            try
            {
                // Frees the intermediate that was current when the failure happened; errors while
                // freeing are ignored.
                if (bitmap != null && bitmap != original)
                {
                    bitmap.Recycle();
                    bitmap.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        // Reached only from the catch block.
        return null;
    }

    public static bool CanBlurWithRenderScript(BgConfig bgConfig)
    {
        return bgConfig.RenderScriptBlurEnabled;
    }
}
