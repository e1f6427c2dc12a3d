// Stand-in for Android.Views.Animations.DecelerateInterpolator (the services layer's part: the interpolators animations take).
namespace Android.Views.Animations
{
    public partial class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public float GetInterpolation(float input) => input;
    }
}
