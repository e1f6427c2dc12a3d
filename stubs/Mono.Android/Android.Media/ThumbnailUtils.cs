// Stand-in for Android.Media.ThumbnailUtils: a centre-cropped bitmap of the asked size.
namespace Android.Media
{
    public partial class ThumbnailUtils : Java.Lang.Object
    {
        public static global::Android.Graphics.Bitmap ExtractThumbnail(global::Android.Graphics.Bitmap source, int width, int height) =>
            source == null ? null : new global::Android.Graphics.Bitmap(width, height);
    }
}
