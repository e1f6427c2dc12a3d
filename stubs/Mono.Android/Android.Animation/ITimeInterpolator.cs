// Stand-in for Android.Animation.ITimeInterpolator.
using Android.Runtime;

namespace Android.Animation
{
    public partial interface ITimeInterpolator : IJavaObject
    {
        float GetInterpolation(float input);
    }
}
