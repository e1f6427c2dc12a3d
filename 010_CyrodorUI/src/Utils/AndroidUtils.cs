/*
 * Converts between density-independent pixels and pixels by multiplying or dividing by the display
 * density, and tests a configuration for portrait orientation. The int overloads widen to float
 * and still return float, so callers round.
 */
using Android.Content.Res;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Unit conversions with the application's display density.
    /// </summary>
    public static class AndroidUtils
    {
        public static float ConvertDpToPixels(this float dp)
        {
            return dp * Density;
        }

        public static float ConvertPixelsToDp(this float pixels)
        {
            return pixels / Density;
        }

        public static float ConvertDpToPixels(this int dp) => ConvertDpToPixels((float)dp);

        public static float ConvertPixelsToDp(this int pixels) => ConvertPixelsToDp((float)pixels);

        public static bool IsPortrait(Configuration configuration)
        {
            return configuration.Orientation == Orientation.Portrait;
        }

        /// <summary>
        /// Read on every call; at density 2.0, 16 dp becomes 32 px.
        /// </summary>
        private static float Density => Android.App.Application.Context.Resources.DisplayMetrics.Density;
    }
}
