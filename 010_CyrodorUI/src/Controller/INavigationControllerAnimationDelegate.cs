/*
 * Produces an IAnimation for a view inside a settable container, given a direction, an inAnim flag
 * and an end callback.
 */
using System;
using Cyrodor.UI.Animation;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Controller
{
	public interface INavigationControllerAnimationDelegate
	{
		IUIElementContainer Container { get; set; }
		IAnimation Animate(IUIElement view, AnimationDirection direction, bool inAnim, Action<bool> animationEndAction);
	}
}
