// Stand-in for AndroidX.Core.Content.ContextCompat: drawables and colours by resource id from the context's resources.
namespace AndroidX.Core.Content
{
    public partial class ContextCompat
    {
        public static global::Android.Graphics.Drawables.Drawable GetDrawable(global::Android.Content.Context context, int id) =>
            context.Resources.GetDrawable(id, null);

        public static int GetColor(global::Android.Content.Context context, int id) => context.Resources.GetColor(id, null);
    }
}
