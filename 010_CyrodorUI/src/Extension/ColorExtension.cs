/*
 * Returns the Android Color already held by a cross-platform Color, without converting it.
 */
using Android.Graphics;
using Color = Android.Graphics.Color;

namespace Cyrodor.UI.Extension
{
    public static class ColorExtension
    {
        public static Color ToNative(this Cyrodor.UI.Graphic.Color color)
        {
            return color.NativeColor;
        }
    }
}
