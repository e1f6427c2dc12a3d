// Stand-in for Android.Util.DisplayMetrics.
namespace Android.Util
{
    public partial class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// New instances start with fixed device values here, whereas Android's start at zero.
        /// </summary>
        public float Density { get; set; } = 2.625f;

        public int WidthPixels { get; set; } = 1080;

        public int HeightPixels { get; set; } = 2220;

        public float ScaledDensity { get; set; } = 2.625f;

        public int DensityDpi { get; set; } = 420;
    }
}
