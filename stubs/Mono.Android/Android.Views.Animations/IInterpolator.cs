// Stand-in for Android.Views.Animations.IInterpolator (time interpolation of animations).
using Java.Interop;

namespace Android.Views.Animations
{
    public interface IInterpolator : global::Android.Animation.ITimeInterpolator, IJavaPeerable
    {
    }
}
