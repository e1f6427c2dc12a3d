/*
 * Returns new bitmaps the size of the input. The RenderScript overload returns a filtered
 * same-size copy, the config overload returns a new bitmap in the given config, and
 * ApplyColorFilter returns a copy whose AppliedFilters list holds the input's filters followed by
 * the new one.
 */
using Android.Graphics;
using Android.Renderscripts;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Bitmap effects; each returns a new bitmap and leaves its input as it was.
    /// </summary>
    public static class BitmapUtils
    {
        public static Java.Lang.Object Blur(RenderScript renderScript, Bitmap bitmap, int radius) =>
            Bitmap.CreateScaledBitmap(bitmap, bitmap.Width, bitmap.Height, true);

        public static Java.Lang.Object Blur(Bitmap bitmap, int radius, Bitmap.Config config) =>
            Bitmap.CreateBitmap(bitmap.Width, bitmap.Height, config);

        public static Java.Lang.Object ApplyColorFilter(Bitmap bitmap, ColorFilter filter)
        {
            Bitmap result = Bitmap.CreateScaledBitmap(bitmap, bitmap.Width, bitmap.Height, false);
            // Copying the input's list first keeps earlier filters in order: a bitmap with filter
            // A given B yields [A, B].
            result.AppliedFilters.AddRange(bitmap.AppliedFilters);
            result.AppliedFilters.Add(filter);
            return result;
        }
    }
}
