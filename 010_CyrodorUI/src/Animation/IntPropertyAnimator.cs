/*
 * Animates an integer property from its current value to ToValue, writing each interpolated frame
 * through PropertySetter.
 */
using Android.Animation;
using Java.Lang;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using System;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Android Int Property Animator.
    /// </summary>
    public class IntPropertyAnimator : BasePropertyAnimator<int>
    {
        public IntPropertyAnimator()
        {
            this.valueUpdater = (ValueAnimator valueAnimator) =>
            {
                this.PropertyAnimation.PropertySetter((int)valueAnimator.AnimatedValue);
            };
        }

        private Action<ValueAnimator> valueUpdater;
        protected override Action<ValueAnimator> ValueUpdater
        {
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
            // SetIntValues makes Android interpolate integers, so each frame value is already
            // whole; with linear easing, 0 to 10 gives 5 halfway. The start value is read from
            // PropertyGetter at creation time.
            var animator = new ValueAnimator();
            animator.SetIntValues(PropertyAnimation.PropertyGetter(), PropertyAnimation.ToValue);
            return animator;
        }
    }
}
