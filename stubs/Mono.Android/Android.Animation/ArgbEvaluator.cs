// Stand-in for Android.Animation.ArgbEvaluator: interpolates packed ARGB ints channel by channel.
namespace Android.Animation
{
    public partial class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator
    {
        /// <summary>
        /// Channels are blended directly and truncated; Android converts colors to linear light
        /// first and rounds the result.
        /// </summary>
        public Java.Lang.Object Evaluate(float fraction, Java.Lang.Object startValue, Java.Lang.Object endValue)
        {
            int start = (int)(Java.Lang.Integer)startValue, end = (int)(Java.Lang.Integer)endValue, result = 0;
            for (int shift = 0; shift < 32; shift += 8)
            {
                int a = (start >> shift) & 0xff, b = (end >> shift) & 0xff;
                result |= ((int)(a + (b - a) * fraction) & 0xff) << shift;
            }
            return new Java.Lang.Integer(result);
        }
    }
}
