using Android.Content.Res;

namespace Cyrodor.UI.Utils
{
    /// <summary>
    /// Unit conversions with the application's display density.
    /// </summary>
    public static class AndroidUtils
    {
        public static float ConvertDpToPixels(float dp)
        {
            return dp * Density;
        }

        public static float ConvertPixelsToDp(float pixels)
        {
            return pixels / Density;
        }

        public static bool IsPortrait(Configuration configuration)
        {
            return configuration.Orientation == Orientation.Portrait;
        }

        private static float Density => Android.App.Application.Context.Resources.DisplayMetrics.Density;
    }
}
