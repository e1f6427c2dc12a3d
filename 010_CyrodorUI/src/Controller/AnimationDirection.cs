/*
 * Lists the directions for navigation animations, including None and the single-sided Left and
 * Right.
 */
namespace Cyrodor.UI.Controller
{
	public enum AnimationDirection
	{
		None,
		LeftToRight,
		RightToLeft,
		BottomToTop,
		TopToBottom,
		Left,
		Right,
	}
}
