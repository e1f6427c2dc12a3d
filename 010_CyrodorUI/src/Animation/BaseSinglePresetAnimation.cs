/*
 * Presents one MultiAnimation as a preset animation by passing every timing setting, callback and
 * run control straight to it, so the two can never disagree. The preset holds no state of its own
 * besides that MultiAnimation.
 */
using System;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// A preset animation of one kind, kept in a MultiAnimation that runs it.
    /// </summary>
    public abstract class BaseSinglePresetAnimation : IPresetAnimation, IDisposable
    {
        protected BaseSinglePresetAnimation(IUIElement uiElement)
        {
            // The element is held only by the MultiAnimation, and UIElement reads it back from
            // there.
            MultiAnimation = new MultiAnimation(uiElement);
        }

        public IMultiAnimation MultiAnimation { get; private set; }

        public IUIElement UIElement => MultiAnimation.UIElement;

        public AnimationEasing Interpolator
        {
            get => MultiAnimation.Interpolator;
            set => MultiAnimation.Interpolator = value;
        }

        public int Duration
        {
            get => MultiAnimation.Duration;
            set => MultiAnimation.Duration = value;
        }

        public int StartDelay
        {
            get => MultiAnimation.StartDelay;
            set => MultiAnimation.StartDelay = value;
        }

        public Action<bool> OnAnimationEndAction
        {
            get => MultiAnimation.OnAnimationEndAction;
            set => MultiAnimation.OnAnimationEndAction = value;
        }

        public Action OnAnimationStartAction
        {
            get => MultiAnimation.OnAnimationStartAction;
            set => MultiAnimation.OnAnimationStartAction = value;
        }

        public void Cancel() => MultiAnimation.Cancel();

        public bool IsRunning() => MultiAnimation.IsRunning();

        public void Start() => MultiAnimation.Start();

        public IAnimation GetShallowCopy()
        {
            // MemberwiseClone alone would leave the copy sharing this MultiAnimation, so a start,
            // cancel or callback change on one would reach the other. The copy gets its own
            // shallow copy instead, which starts with no animator.
            var copy = (BaseSinglePresetAnimation)MemberwiseClone();
            copy.MultiAnimation = (IMultiAnimation)MultiAnimation.GetShallowCopy();
            return copy;
        }

        /// <summary>
        /// Disposing the MultiAnimation disposes any animator it currently holds.
        /// </summary>
        public void Dispose() => MultiAnimation.Dispose();
    }
}
