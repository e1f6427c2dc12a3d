/*
 * Exposes the Android path that the wrapper already holds, for code that needs the native type.
 */
using Android.Graphics;

using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Extension
{
    public static class PathExtension
    {
        public static Android.Graphics.Path ToNative(this Cyrodor.UI.Graphic.Path path)
        {
            return path.NativePath;
        }
    }
}
