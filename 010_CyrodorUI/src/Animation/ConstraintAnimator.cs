/*
 * Animates a constraint layout from its current arrangement to a new ConstraintSet, using an
 * Android ChangeBounds transition rather than a ValueAnimator. Start copies the delay, duration
 * and easing from the ConstraintAnimation onto the transition. It then attaches a listener that
 * tracks running state and forwards the start and end callbacks, and lets the layout system
 * animate the changes in bounds.
 */
using AndroidX.ConstraintLayout.Widget;
using Android.Animation;
using Android.Transitions;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;
using System;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Constraint Animator.
    /// </summary>
    public class ConstraintAnimator : IConstraintAnimator
    {
        /// <summary>
        /// Set only from the transition listener, so it stays false between Start and the moment
        /// the transition actually begins.
        /// </summary>
        private bool isRunning;

        #region Properties
        /// <summary>
        /// Gets the Animation.
        /// </summary>
        /// <value>The Animation.</value>
        public IAnimation Animation
        {
            get
            {
                return ConstraintAnimation;
            }
        }

        /// <inheritdoc /> 
        public IConstraintAnimation ConstraintAnimation { get; set; }
        #endregion

        #region Public Methods

        /// <inheritdoc /> 
        public void Cancel()
        {
            // can not Cancel this animation
        }

        /// <inheritdoc /> 
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <inheritdoc /> 
        public bool IsRunning()
        {
            return isRunning;
        }

        /// <inheritdoc /> 
        public void Start()
        {
            // Cancel does nothing here, so a transition already under way keeps running when Start
            // is called again.
            Cancel();

            var constraintLayout = (ConstraintLayout)ConstraintAnimation.UIElement.NativeElement;
            var transition = new ChangeBounds();

            if (constraintLayout != null && ConstraintAnimation != null)
            {
                transition.SetStartDelay(ConstraintAnimation.StartDelay);
                transition.SetDuration(ConstraintAnimation.Duration);
                transition.SetInterpolator(
                    new AnimationDataConversion().EasingToTimeInterpolator(ConstraintAnimation.Interpolator));
                transition.AddListener(new TransitionListener
                {
                    OnAnimationStartAction = () =>
                    {
                        isRunning = true;
                        ConstraintAnimation?.OnAnimationStartAction?.Invoke();
                    },
                    OnAnimationEndAction = (cancelled) =>
                    {
                        isRunning = false; 
                        // TransitionListener already passes isCancelled, as the end action expects.
                        ConstraintAnimation?.OnAnimationEndAction?.Invoke(cancelled);
                    }
                });

                // BeginDelayedTransition must run before the new constraints are applied. It
                // records the children's current bounds, and the next layout pass after ApplyTo
                // animates from those bounds to the new ones. Reversing the order would apply the
                // change with no animation.
                TransitionManager.BeginDelayedTransition(constraintLayout, transition);
                ConstraintAnimation.ToConstraintSet.ApplyTo((ConstraintContainer)ConstraintAnimation.UIElement);
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Cancel();
                ConstraintAnimation = null;
            }
        }
        #endregion
    }
}
