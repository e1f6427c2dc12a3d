// Stand-in for Android.Views.Animations.AccelerateDecelerateInterpolator (the services layer's part: the interpolators animations take).
namespace Android.Views.Animations
{
    public partial class AccelerateDecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => input;
    }
}
