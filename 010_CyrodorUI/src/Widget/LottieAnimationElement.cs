/*
 * A constraint container that plays an animation from a native animation view, optionally over a
 * still image. Setting Image adds a child image view that fills the container. Loading an
 * animation keeps the animation view invisible, StartAnimation shows it, and StopAnimation hides
 * it again. When RemoveOriginalImage is on, the image view is hidden while the animation plays and
 * shown again when it stops.
 */
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Threading;

namespace Cyrodor.UI.Widget
{
    public class LottieAnimationElement : ConstraintContainer, ILottieAnimationElement, ILottieAnimationView
    {
        protected ILottieAnimationPropertyImp ItemImp;
        private readonly ILottieAnimationView animationView;
        private Image image;
        private ImageElement imageView;

        public LottieAnimationElement() : base()

        {
            ItemImp = PropertyImplementorFactory.Instance.MakeProperty<ILottieAnimationPropertyImp>(this);
            // The native animation view is fetched once from the property implementor and used by
            // every load and playback call.
            animationView = ItemImp.GetNativeInterface<ILottieAnimationView>();
        }

        /// <summary>
        /// When false, the still image stays visible under the animation.
        /// </summary>
        public bool RemoveOriginalImage { get; set; } = true;

        public Image Image
        {
            get => image;
            set
            {
                image = value;
                // The image child is created only on the first set and added with AddChild. Later
                // sets only swap its image.
                if (imageView == null)
                {
                    imageView = new ImageElement()
                    {
                        WidthMode = SizeMode.MatchParent,
                        HeightMode = SizeMode.MatchParent,
                        Image = image,
                        ContentMode = ContentMode.AspectFit
                    };
                    AddChild(imageView);
                }
                else
                {
                    imageView.Image = image;
                }
            }
        }

        public void LoadAnimation(string animation)
        {
            // This element is passed as the owner. The view stays invisible until StartAnimation
            // shows it.
            animationView.LoadAnimation(this, animation);
            animationView.Visibility = Visibility.Invisible;
        }

        public void LoadAnimation(LottieAnimationElement lottieAnimationElement, string animation)
        {
        }

        public void LoadAnimationFromUrl(string url)
        {
            animationView.LoadAnimationFromUrl(this, url);
            animationView.Visibility = Visibility.Invisible;
        }

        public void LoadAnimationFromUrl(LottieAnimationElement lottieAnimationElement, string url)
        {
        }

        public void StartAnimation(bool loop)
        {
            if (RemoveOriginalImage && imageView != null)
            {
                // Nothing happens to the image if no Image has been set yet.
                imageView.Visibility = Visibility.Invisible;
            }

            animationView.Visibility = Visibility.Visible;
            animationView.StartAnimation(loop);
        }

        public void StopAnimation()
        {
            if (RemoveOriginalImage && imageView != null)
            {
                imageView.Visibility = Visibility.Visible;
            }

            animationView.Visibility = Visibility.Invisible;
            animationView.StopAnimation();
        }

    }
}
