using System;
using Cyrodor.UI.Animation;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;

namespace Cyrodor.UI.Controller
{
    /// <summary>
    /// Slides screens across the container: a pushed screen (Left, RightToLeft) comes in from the
    /// right while the old one leaves to the left, a popped one (Right, LeftToRight) the other way;
    /// BottomToTop and TopToBottom slide vertically. The incoming screen also fades in. The
    /// animation is started here.
    /// </summary>
    public class NavigationControllerAnimationDelegate : INavigationControllerAnimationDelegate
    {
        public IUIElementContainer Container { get; set; }

        public IAnimation Animate(IUIElement view, AnimationDirection direction, bool inAnim, Action<bool> animationEndAction)
        {
            var native = (Container?.NativeElement ?? view.NativeElement) as global::Android.Views.View;
            int width = (int)AndroidUtils.ConvertPixelsToDp(native?.Width ?? 0);
            int height = (int)AndroidUtils.ConvertPixelsToDp(native?.Height ?? 0);

            int dx = 0, dy = 0;
            switch (direction)
            {
                case AnimationDirection.Left:
                case AnimationDirection.RightToLeft:
                    dx = width;
                    break;
                case AnimationDirection.Right:
                case AnimationDirection.LeftToRight:
                    dx = -width;
                    break;
                case AnimationDirection.BottomToTop:
                    dy = height;
                    break;
                case AnimationDirection.TopToBottom:
                    dy = -height;
                    break;
            }

            var animation = new MultiAnimation(view)
            {
                Duration = AnimationSettings.TransitionDurationMS,
                Interpolator = AnimationSettings.TransitionInterpolator,
                OnAnimationEndAction = animationEndAction
            };
            if (inAnim)
            {
                animation.TranslateFromTo(dx, 0, dy, 0);
                animation.ToAlpha = 1;
            }
            else
            {
                animation.TranslateFromTo(0, -dx, 0, -dy);
            }
            animation.Start();
            return animation;
        }
    }
}
