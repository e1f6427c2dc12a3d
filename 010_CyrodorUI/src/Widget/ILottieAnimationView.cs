/*
 * Drives a Lottie animation view: loading an animation into a LottieAnimationElement from a string
 * or a URL, starting with optional looping, stopping, and setting visibility.
 */
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public interface ILottieAnimationView
    {
        Visibility Visibility { get; set; }
        void LoadAnimation(LottieAnimationElement lottieAnimationElement, string animation);
        void LoadAnimationFromUrl(LottieAnimationElement lottieAnimationElement, string url);
        void StartAnimation(bool loop);
        void StopAnimation();
    }
}
