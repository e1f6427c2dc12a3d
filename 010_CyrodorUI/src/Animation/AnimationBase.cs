/*
 * Holds the settings shared by animation models and owns at most one platform animator at a time.
 * Start disposes any earlier animator and asks the subclass for a new one, so every run gets a
 * fresh animator. Cancel and IsRunning act on the latest animator, and before the first Start they
 * do nothing and report false.
 */
using System;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Timing, callbacks and run control shared by the animation models; Start hands the model to
    /// the platform animator made by CreateAnimator.
    /// </summary>
    public abstract class AnimationBase : IAnimation
    {
        protected AnimationBase(IUIElement uiElement)
        {
            UIElement = uiElement;
        }

        public IUIElement UIElement { get; }

        public AnimationEasing Interpolator { get; set; }

        public int Duration { get; set; }

        public int StartDelay { get; set; }

        public Action<bool> OnAnimationEndAction { get; set; }

        public Action OnAnimationStartAction { get; set; }

        public void Cancel() => animator?.Cancel();

        public bool IsRunning() => animator?.IsRunning() ?? false;

        public void Start()
        {
            animator?.Dispose();
            animator = CreateAnimator();
            animator.Start();
        }

        public IAnimation GetShallowCopy()
        {
            var copy = (AnimationBase)MemberwiseClone();
            // The copy must not share the animator; otherwise disposing or starting one would
            // affect the other.
            copy.animator = null;
            return copy;
        }

        public void Dispose()
        {
            animator?.Dispose();
            animator = null;
        }

        protected abstract IAnimator CreateAnimator();

        private IAnimator animator;
    }
}
