/*
 * Returns the Android Typeface already held by a cross-platform Font.
 */
using Android.Graphics;
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Extension
{
    public static class FontExtension
    {
        public static Typeface ToNative(this Font font)
        {
            return font.NativeFont;
        }
    }
}
