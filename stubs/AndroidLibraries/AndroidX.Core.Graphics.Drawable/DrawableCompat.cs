// Stand-in for AndroidX DrawableCompat: tints a drawable.
namespace AndroidX.Core.Graphics.Drawable
{
    public static partial class DrawableCompat
    {
        public static void SetTint(global::Android.Graphics.Drawables.Drawable drawable, int tint) => drawable.SetTint(tint);
    }
}
