/*
 * Supplies an IAnimation for each header transition. The left, right and title elements each get
 * an in and an out animation, and the whole header gets visible and gone animations that also take
 * an AnimationDirection.
 */
using System;
using Cyrodor.UI.Animation;
using Cyrodor.UI.Controller;

namespace Cyrodor.UI.Widget
{
    public interface IHeaderAnimationDelegate : IDisposable
    {
        IAnimation AnimateLeftElementIn(IUIElement leftElement);
        IAnimation AnimateLeftElementOut(IUIElement leftElement);
        IAnimation AnimateRightElementIn(IUIElement rightElement);
        IAnimation AnimateRightElementOut(IUIElement rightElement);
        IAnimation AnimateTitleElementIn(IUIElement titleElement);
        IAnimation AnimateTitleElementOut(IUIElement titleElement);
        IAnimation AnimateVisibilityGone(IUIElement headerElement, AnimationDirection animationDirection);
        IAnimation AnimateVisibilityVisible(IUIElement headerElement, AnimationDirection animationDirection);
    }
}
