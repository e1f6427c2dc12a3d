/*
 * Animates a float property, such as a width percentage, from its current value to ToValue, and
 * writes each frame back through PropertySetter.
 */
using Android.Animation;
using Java.Lang;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using System;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Android Float Property Animator.
    /// </summary>
    public class FloatPropertyAnimator : BasePropertyAnimator<float>
    {
        public FloatPropertyAnimator()
        {
            this.valueUpdater = (ValueAnimator valueAnimator) =>
            {
                this.PropertyAnimation.PropertySetter((float)(float)valueAnimator.AnimatedValue);
            };
        }
        private Action<ValueAnimator> valueUpdater;
        protected override Action<ValueAnimator> ValueUpdater {
            get
            {
                return this.valueUpdater;
            }
            set
            {
                this.valueUpdater = value;
            }
        }


        protected override ValueAnimator CreateValueAnimator()
        {
            // The start value is read from PropertyGetter when the animator is created. A Start
            // that interrupts a running animation therefore resumes from the value already
            // reached.
            var animator = new ValueAnimator();
            animator.SetFloatValues(PropertyAnimation.PropertyGetter(), PropertyAnimation.ToValue);
            return animator;
        }
    }
}
