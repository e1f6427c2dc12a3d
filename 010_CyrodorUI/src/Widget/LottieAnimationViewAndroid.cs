/*
 * Wraps Lottie playback for an element. Each load creates a LottieAnimationView and adds it to the
 * element's native ViewGroup rather than to this layout; start, stop and visibility then act on
 * that view. Visibility hides the inherited View property: it stores the value and maps Visible to
 * ViewStates.Visible and anything else to Invisible.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Cyrodor.UI.App;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget
{
    public class LottieAnimationViewAndroid : RelativeLayout, ILottieAnimationView
    {
        private readonly CyrodorApplication context;

        private LottieAnimationView animationView;
        private Visibility visibility;

        public LottieAnimationViewAndroid(CyrodorApplication applicationContext) : base(applicationContext)
        {
            context = applicationContext;
        }

        public new Visibility Visibility
        {
            get => visibility;
            set
            {
                visibility = value;

                // The stored value is applied only here, to a view that already exists; a view
                // created by a later load keeps its own default visibility.
                if (animationView != null)
                {
                    animationView.Visibility = visibility == Visibility.Visible ? ViewStates.Visible : ViewStates.Invisible;
                }
            }
        }

        public void LoadAnimation(LottieAnimationElement lottieAnimationElement, string animation)
        {
            // Each load removes the previous view and adds a new one to the element's native
            // ViewGroup. Only the newest one is kept and driven by the other methods.
            RemoveAnimationView();
            animationView = new LottieAnimationView(context);
            animationView.SetScaleType(ImageView.ScaleType.FitCenter);
            ((ViewGroup)lottieAnimationElement.NativeElement).AddView(animationView);
            animationView.SetAnimation(animation);
        }

        public void LoadAnimationFromUrl(LottieAnimationElement lottieAnimationElement, string url)
        {
            RemoveAnimationView();
            animationView = new LottieAnimationView(context);
            animationView.SetScaleType(ImageView.ScaleType.FitCenter);
            ((ViewGroup)lottieAnimationElement.NativeElement).AddView(animationView);
            // Lottie fetches the animation from the URL; the view is added to the element first,
            // as in LoadAnimation.
            animationView.SetAnimationFromUrl(url);
        }

        public void StartAnimation(bool loop)
        {
            if (loop)
            {
                animationView.RepeatMode = LottieDrawable.Restart;
                // Infinite repeats forever, restarting from the beginning. Without loop, the repeat
                // settings are left as they were.
                animationView.RepeatCount = LottieDrawable.Infinite;
            }

            // Needs a view from an earlier load; with none, this line throws.
            animationView.PlayAnimation();
        }

        public void StopAnimation()
        {
            // Pausing keeps the current frame; before any load this does nothing.
            animationView?.PauseAnimation();
        }

        private void RemoveAnimationView()
        {
            if (animationView == null)
            {
                return;
            }

            // The animation is cancelled first, then the view is detached from whatever parent
            // holds it, so the old view is removed even when the next load targets another
            // element.
            animationView.CancelAnimation();
            (animationView.Parent as ViewGroup)?.RemoveView(animationView);
            animationView = null;
        }
    }
}
