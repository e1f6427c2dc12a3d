/*
 * Extends the animatable contract with the target UI element, an easing choice and a way to get a
 * shallow copy.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Animation
{
    public interface IAnimation : IAnimatable
    {
        #region Methods

        IAnimation GetShallowCopy();

        #endregion

        #region Properties

        IUIElement UIElement { get; }

        AnimationEasing Interpolator { get; set; }

        #endregion
    }
}
