// Stand-in for Android.Views.Animations.AccelerateInterpolator (the services layer's part: the interpolators animations take).
namespace Android.Views.Animations
{
    public partial class AccelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => input;
    }
}
