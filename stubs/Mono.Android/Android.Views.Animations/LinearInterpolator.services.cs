// Stand-in for Android.Views.Animations.LinearInterpolator (the services layer's part: the interpolators animations take).
namespace Android.Views.Animations
{
    public partial class LinearInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => input;
    }
}
