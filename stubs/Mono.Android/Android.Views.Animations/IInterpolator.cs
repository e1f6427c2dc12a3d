// Stand-in for Android.Views.Animations.IInterpolator (time interpolation of animations).
using Android.Runtime;
using Java.Interop;

namespace Android.Views.Animations
{
    public interface ITimeInterpolator : IJavaObject, IJavaPeerable
    {
        float GetInterpolation(float input);
    }

    public interface IInterpolator : ITimeInterpolator, global::Android.Animation.ITimeInterpolator
    {
    }
}
