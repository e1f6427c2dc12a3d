// Stand-in for Com.Airbnb.Lottie.LottieAnimationView: the animation asset or URL it was given, its repeat settings and whether it plays; nothing is decoded or drawn.
using Android.Content;

namespace Com.Airbnb.Lottie
{
    public partial class LottieAnimationView : global::Android.Widget.ImageView
    {
        public LottieAnimationView(Context context) : base(context) { }

        public string AnimationName { get; private set; }
        public string AnimationUrl { get; private set; }
        public int RepeatMode { get; set; } = LottieDrawable.Restart;
        public int RepeatCount { get; set; }
        public bool IsAnimating { get; private set; }

        public void SetAnimation(string assetName) => AnimationName = assetName;
        public void SetAnimationFromUrl(string url) => AnimationUrl = url;

        public void PlayAnimation()
        {
            if (AnimationName == null && AnimationUrl == null)
                throw new System.InvalidOperationException("You must set an animation before playing it");
            IsAnimating = true;
        }

        public void PauseAnimation() => IsAnimating = false;

        public void CancelAnimation() => IsAnimating = false;
    }
}
