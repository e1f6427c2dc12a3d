/*
 * Declares an animation toward a target constraint set, which can be given through the
 * ToConstraintSet property or the AnimateConstraintSetTo method.
 */
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Animation
{
    public interface IConstraintAnimation : IAnimation
    {
        #region Methods

        void AnimateConstraintSetTo(IConstraintSet toConstraintSet);

        #endregion

        #region Properties

        IConstraintSet ToConstraintSet { get; set; }

        #endregion
    }
}
