// Stand-in for Android.Graphics.Bitmap: pixel configs, scaled copies and the colour filter applied to a bitmap.
namespace Android.Graphics
{
    public partial class Bitmap
    {
        public Config BitmapConfig { get; private set; } = Config.Argb8888;

        /// <summary>The colour filters drawn into this bitmap, oldest first.</summary>
        public System.Collections.Generic.List<ColorFilter> AppliedFilters { get; } = new System.Collections.Generic.List<ColorFilter>();

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height) { BitmapConfig = config };

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) =>
            new Bitmap(dstWidth, dstHeight) { BitmapConfig = src.BitmapConfig };

        public sealed partial class Config : Java.Lang.Object
        {
            private Config(string name) { Name = name; }
            public string Name { get; }
            public static readonly Config Argb8888 = new Config("ARGB_8888");
            public static readonly Config Rgb565 = new Config("RGB_565");
        }
    }
}
