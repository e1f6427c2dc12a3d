/*
 * Records how one element's alpha, translation, scale and rotation change in a single run, as
 * plain data for the platform animator. Each setter method stores its own values and then chooses
 * the strategy that says which stored values belong to the run. CreateAnimator gets an
 * IMultiAnimator from the service locator and hands it this model, and AnimationBase calls it on
 * every Start.
 */
using Cyrodor.UI.Injection;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Alpha, translation, scale and rotation of one element in one run; each part is used once one
    /// of its setters was called.
    /// </summary>
    public class MultiAnimation : AnimationBase, IMultiAnimation
    {
        public MultiAnimation(IUIElement uiElement) : base(uiElement)
        {
        }

        /// <summary>
        /// These flags are only ever set to true, so once a part is used it stays used for this
        /// object and for its shallow copies.
        /// </summary>
        public bool IsAlphaUsed { get; private set; }
        public bool IsRotateUsed { get; private set; }
        public bool IsScaleUsed { get; private set; }
        public bool IsTranslateUsed { get; private set; }

        public float ToAlpha
        {
            get => toAlpha;
            set
            {
                // Any assignment marks alpha as used, even one that repeats the current value.
                toAlpha = value;
                IsAlphaUsed = true;
            }
        }

        public int ByXDelta { get; private set; }
        public int ByYDelta { get; private set; }
        public int FromXDelta { get; private set; }
        public float FromXDeltaRatio { get; private set; }
        public IUIElement FromXView { get; private set; }
        public int FromYDelta { get; private set; }
        public float FromYDeltaRatio { get; private set; }
        public IUIElement FromYView { get; private set; }
        public int ToXDelta { get; private set; }
        public float ToXDeltaRatio { get; private set; }
        public IUIElement ToXView { get; private set; }
        public int ToYDelta { get; private set; }
        public float ToYDeltaRatio { get; private set; }
        public IUIElement ToYView { get; private set; }
        /// <summary>
        /// Only the last translate call chooses the strategy: TranslateBy(10, 0) after
        /// TranslateTo(50, 50) leaves ToXDelta at 50 but sets the strategy to By.
        /// </summary>
        public TranslateStrategy TranslateStrategy { get; private set; }

        public float ByScaleX { get; private set; }
        public float ByScaleY { get; private set; }
        public float FromScaleX { get; private set; }
        public float FromScaleY { get; private set; }
        public ScaleStrategy ScaleStrategy { get; private set; }
        public float ToScaleX { get; private set; }
        public float ToScaleY { get; private set; }

        public float ByRotationDelta { get; private set; }
        public float FromRotationDelta { get; private set; }
        public RotateStrategy RotateStrategy { get; private set; }
        public float ToRotationDelta { get; private set; }

        /// <summary>
        /// Stores a view and a ratio for each of the four start and end points exactly as given,
        /// without checks, and chooses RelativeFromRelativeTo.
        /// </summary>
        public void TranslateFromToRelativeView(IUIElement fromXView, float fromXDeltaRatio, IUIElement toXView, float toXDeltaRatio,
                                                IUIElement fromYView, float fromYDeltaRatio, IUIElement toYView, float toYDeltaRatio)
        {
            FromXView = fromXView;
            FromXDeltaRatio = fromXDeltaRatio;
            ToXView = toXView;
            ToXDeltaRatio = toXDeltaRatio;
            FromYView = fromYView;
            FromYDeltaRatio = fromYDeltaRatio;
            ToYView = toYView;
            ToYDeltaRatio = toYDeltaRatio;
            Translate(TranslateStrategy.RelativeFromRelativeTo);
        }

        public void TranslateTo(int toXDelta, int toYDelta)
        {
            ToXDelta = toXDelta;
            ToYDelta = toYDelta;
            Translate(TranslateStrategy.To);
        }

        public void TranslateBy(int byXDelta, int byYDelta)
        {
            ByXDelta = byXDelta;
            ByYDelta = byYDelta;
            Translate(TranslateStrategy.By);
        }

        /// <summary>
        /// The arguments pair each axis's start and end, not one point's X and Y, so
        /// TranslateFromTo(0, 100, 0, 0) moves along X only.
        /// </summary>
        public void TranslateFromTo(int fromXDelta, int toXDelta, int fromYDelta, int toYDelta)
        {
            FromXDelta = fromXDelta;
            ToXDelta = toXDelta;
            FromYDelta = fromYDelta;
            ToYDelta = toYDelta;
            Translate(TranslateStrategy.FromTo);
        }

        public void ScaleTo(float toScaleX, float toScaleY)
        {
            ToScaleX = toScaleX;
            ToScaleY = toScaleY;
            Scale(ScaleStrategy.To);
        }

        public void ScaleBy(float byScaleX, float byScaleY)
        {
            ByScaleX = byScaleX;
            ByScaleY = byScaleY;
            Scale(ScaleStrategy.By);
        }

        /// <summary>
        /// Argument order follows TranslateFromTo: X start, X end, Y start, Y end.
        /// </summary>
        public void ScaleFromTo(float fromScaleX, float toScaleX, float fromScaleY, float toScaleY)
        {
            FromScaleX = fromScaleX;
            ToScaleX = toScaleX;
            FromScaleY = fromScaleY;
            ToScaleY = toScaleY;
            Scale(ScaleStrategy.FromTo);
        }

        public void RotateBy(float byRotationDelta)
        {
            ByRotationDelta = byRotationDelta;
            Rotate(RotateStrategy.By);
        }

        public void RotateFromTo(float fromRotationDelta, float toRotationDelta)
        {
            FromRotationDelta = fromRotationDelta;
            ToRotationDelta = toRotationDelta;
            Rotate(RotateStrategy.FromTo);
        }

        /// <summary>
        /// Only the end value is stored; FromRotationDelta keeps whatever an earlier call left
        /// there.
        /// </summary>
        public void RotateTo(float toRotationDelta)
        {
            ToRotationDelta = toRotationDelta;
            Rotate(RotateStrategy.To);
        }

        protected override IAnimator CreateAnimator()
        {
            // A new animator is requested on every call; AnimationBase starts it immediately and
            // disposes it on the next Start or on Dispose.
            IMultiAnimator animator = ServiceLocator.GetService<IMultiAnimator>();
            animator.MultiAnimation = this;
            return animator;
        }

        /// <summary>
        /// All translate methods store their values first and then come here, so the strategy and
        /// the used flag always follow the latest call.
        /// </summary>
        private void Translate(TranslateStrategy strategy)
        {
            TranslateStrategy = strategy;
            IsTranslateUsed = true;
        }

        private void Scale(ScaleStrategy strategy)
        {
            ScaleStrategy = strategy;
            IsScaleUsed = true;
        }

        private void Rotate(RotateStrategy strategy)
        {
            RotateStrategy = strategy;
            IsRotateUsed = true;
        }

        /// <summary>
        /// A backing field, so that the ToAlpha setter can also mark alpha as used.
        /// </summary>
        private float toAlpha;
    }
}
