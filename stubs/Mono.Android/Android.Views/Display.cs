// Stand-in for Android.Views.Display: hands out the device's display metrics.
namespace Android.Views
{
    public partial class Display : Java.Lang.Object
    {
        readonly Android.Util.DisplayMetrics metrics;

        internal Display(Android.Util.DisplayMetrics metrics) { this.metrics = metrics; }

        public void GetMetrics(Android.Util.DisplayMetrics outMetrics) => Copy(outMetrics);

        /// <summary>
        /// Gives the same values as GetMetrics, while on Android the real size also covers the
        /// system bars.
        /// </summary>
        public void GetRealMetrics(Android.Util.DisplayMetrics outMetrics) => Copy(outMetrics);

        void Copy(Android.Util.DisplayMetrics outMetrics)
        {
            outMetrics.WidthPixels = metrics.WidthPixels;
            outMetrics.HeightPixels = metrics.HeightPixels;
            outMetrics.Density = metrics.Density;
            outMetrics.ScaledDensity = metrics.ScaledDensity;
            outMetrics.DensityDpi = metrics.DensityDpi;
        }
    }
}
