// Stand-in for Android.Animation.ValueAnimator: when it ends, its update listeners see the end
// value (AnimatedValue).
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Animation
{
    public partial class ValueAnimator : Animator
    {
        public partial interface IAnimatorUpdateListener : IJavaObject
        {
            void OnAnimationUpdate(ValueAnimator animation);
        }

        readonly List<IAnimatorUpdateListener> updateListeners = new List<IAnimatorUpdateListener>();
        Java.Lang.Object[] values = new Java.Lang.Object[0];

        public Java.Lang.Object AnimatedValue { get; private set; }

        /// <summary>
        /// The evaluator is ignored here; Android uses it to work out the value on each frame.
        /// </summary>
        public static ValueAnimator OfObject(ITypeEvaluator evaluator, params Java.Lang.Object[] values)
        {
            var animator = new ValueAnimator();
            animator.values = values;
            return animator;
        }

        public void SetFloatValues(params float[] floats)
        {
            values = System.Array.ConvertAll(floats, f => (Java.Lang.Object)new Java.Lang.Float(f));
        }

        public void SetIntValues(params int[] ints)
        {
            values = System.Array.ConvertAll(ints, i => (Java.Lang.Object)new Java.Lang.Integer(i));
        }

        public ValueAnimator SetDuration(long duration)
        {
            Duration = duration;
            return this;
        }

        public void AddUpdateListener(IAnimatorUpdateListener listener) => updateListeners.Add(listener);

        /// <summary>
        /// Listeners hear only once, at the end, with the last value; Android calls them on every
        /// frame.
        /// </summary>
        protected override void OnEnd()
        {
            if (values.Length == 0)
                return;
            AnimatedValue = values[values.Length - 1];
            foreach (IAnimatorUpdateListener listener in updateListeners.ToArray()) listener.OnAnimationUpdate(this);
        }
    }
}
