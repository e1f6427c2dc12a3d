/*
 * Declares an animator that exposes a settable constraint animation to run.
 */
namespace Cyrodor.UI.Animation
{
    public interface IConstraintAnimator : IAnimator
    {
        IConstraintAnimation ConstraintAnimation { get; set; }
    }
}
