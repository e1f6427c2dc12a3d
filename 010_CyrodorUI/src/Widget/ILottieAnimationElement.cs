
/*
 * A container contract for an animation element: an image, a flag, loading by name or URL, start
 * with a loop flag, and stop.
 */
namespace Cyrodor.UI.Widget
{
    public interface ILottieAnimationElement : IUIElementContainer
    {
        Image Image { get; set; }
        bool RemoveOriginalImage { get; set; }
        void LoadAnimation(string animation);
        void LoadAnimationFromUrl(string url);
        void StartAnimation(bool loop);
        void StopAnimation();
    }
}
