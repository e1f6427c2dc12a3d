// Stand-in for Android.Animation.ITypeEvaluator.
using Android.Runtime;

namespace Android.Animation
{
    public partial interface ITypeEvaluator : IJavaObject
    {
        Java.Lang.Object Evaluate(float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue);
    }
}
