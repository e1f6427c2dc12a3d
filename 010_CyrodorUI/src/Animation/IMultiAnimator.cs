/*
 * Declares an animator that holds a settable combined multi-part animation.
 */
namespace Cyrodor.UI.Animation
{
	public interface IMultiAnimator : IAnimator
	{
		IMultiAnimation MultiAnimation { get; set; }
	}
}
