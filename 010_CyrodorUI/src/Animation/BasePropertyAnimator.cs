/*
 * Shared engine for animating one typed value of a UI element with an Android ValueAnimator.
 * Subclasses supply the animator for the start and end values and the callback that pushes each
 * frame's value back through the animation's PropertySetter. Start wires timing, easing, the frame
 * listener and the start and end listener around that animator. Only one native animator is held
 * at a time, so Start and Dispose both go through Cancel to tear down the previous one.
 */
using Android.Animation;
using System;

namespace Cyrodor.UI.Animation
{
    public abstract class BasePropertyAnimator<TPropertyType> : IPropertyAnimator<TPropertyType>
    {
        public IAnimation Animation
        {
            get
            {
                return PropertyAnimation;
            }
        }

        public IPropertyAnimation<TPropertyType> PropertyAnimation { get; set; }

        #region Private class
        /// <summary>
        /// Bridges Android's per-frame update callback to the managed delegate captured when Start
        /// runs.
        /// </summary>
        private class AndroidAnimatorUpdateListener : Java.Lang.Object, ValueAnimator.IAnimatorUpdateListener
        {
            public Action<ValueAnimator> ValueUpdater { private get; set; }

            protected override void Dispose(bool disposing)
            {
                ValueUpdater = null;

                base.Dispose(disposing);
            }

            void ValueAnimator.IAnimatorUpdateListener.OnAnimationUpdate(ValueAnimator valueAnimator)
            {
                ValueUpdater(valueAnimator);
            }
        }
        #endregion

        protected abstract Action<ValueAnimator> ValueUpdater { get; set; }
        protected abstract ValueAnimator CreateValueAnimator();

        private ValueAnimator valueAnimator;

        public void Cancel()
        {
            if (valueAnimator != null)
            {
                valueAnimator.Cancel();
                // Cancel runs before the listeners are disposed, so the end callback still fires
                // with cancelled set. AnimatorListener copies its end action before posting it,
                // which keeps that callback alive after disposal.
                if (valueAnimator.Listeners != null)
                {
                    foreach (var listener in valueAnimator.Listeners)
                    {
                        listener.Dispose();
                    }
                }
                valueAnimator.RemoveAllListeners();
                valueAnimator.Dispose();
                valueAnimator = null;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsRunning()
        {
            // Reports false when no animator has been created yet or the last one was cancelled.
            return valueAnimator?.IsStarted ?? false;
        }

        public void Start()
        {
            Cancel();

            // A missing element or native view leaves the created animator unstarted, so IsRunning
            // reports false.
            var view = (Android.Views.View)PropertyAnimation?.UIElement?.NativeElement;
            valueAnimator = CreateValueAnimator();

            if (view != null && valueAnimator != null)
            {
                valueAnimator.StartDelay = PropertyAnimation.StartDelay;
                valueAnimator.SetDuration(PropertyAnimation.Duration);
                valueAnimator.SetInterpolator(new AnimationDataConversion().EasingToTimeInterpolator(PropertyAnimation.Interpolator));
                valueAnimator.AddUpdateListener(new AndroidAnimatorUpdateListener()
                {
                    ValueUpdater = ValueUpdater
                });

                valueAnimator.AddListener(new AnimatorListener()
                {
                    OnAnimationStartAction = PropertyAnimation.OnAnimationStartAction,
                    OnAnimationEndAction = PropertyAnimation.OnAnimationEndAction
                });

                valueAnimator.Start();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cancel();

                PropertyAnimation = null;
                ValueUpdater = null;
            }
        }
    }
}
