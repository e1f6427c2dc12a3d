// Stand-in for Com.Airbnb.Lottie.LottieDrawable (repeat modes).
namespace Com.Airbnb.Lottie
{
    public partial class LottieDrawable : global::Android.Graphics.Drawables.Drawable
    {
        public const int Restart = 1;
        public const int Reverse = 2;
        public const int Infinite = -1;
    }
}
