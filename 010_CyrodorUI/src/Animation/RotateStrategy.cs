/*
 * Names the three ways a rotation is given: by, to or from-to.
 */
namespace Cyrodor.UI.Animation
{
	public enum RotateStrategy
	{
		By,
		To,
		FromTo,
	}
}
