/*
 * Declares translation that can be set in four ways, matching the four TranslateStrategy values:
 * integer deltas given as by, to or from-to, or endpoints placed relative to other UI elements and
 * scaled by ratios. Every property is read-only, so through this interface the values come only
 * from these methods.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Animation
{
    public interface ITranslateAnimation : IPresetAnimation
    {
        #region Methods

        /// <summary>
        /// Each element-and-ratio pair gives one endpoint for one axis, in argument order from X,
        /// to X, from Y, to Y.
        /// </summary>
        void TranslateFromToRelativeView(IUIElement fromXView, float fromXDeltaRatio, IUIElement toXView,
                                                       float toXDeltaRatio, IUIElement fromYView, float fromYDeltaRatio,
                                                       IUIElement toYView, float toYDeltaRatio);
        void TranslateTo(int toXDelta, int toYDelta);
        void TranslateBy(int byXDelta, int byYDelta);
        /// <summary>
        /// As in ScaleFromTo, the arguments are from and to for X, then from and to for Y.
        /// </summary>
        void TranslateFromTo(int fromXDelta, int toXDelta, int fromYDelta, int toYDelta);
        #endregion

        #region Properties

        int ByXDelta { get; }
        int ByYDelta { get; }
        int FromXDelta { get; }
        float FromXDeltaRatio { get; }
        IUIElement FromXView { get; }
        int FromYDelta { get; }
        float FromYDeltaRatio { get; }
        IUIElement FromYView { get; }
        int ToXDelta { get; }
        float ToXDeltaRatio { get; }
        IUIElement ToXView { get; }
        int ToYDelta { get; }
        float ToYDeltaRatio { get; }
        IUIElement ToYView { get; }
        TranslateStrategy TranslateStrategy { get; }

        #endregion
    }
}
