// Stand-in for Android.Graphics.Drawables.TransitionDrawable: records the started transition's duration.
namespace Android.Graphics.Drawables
{
    public partial class TransitionDrawable : LayerDrawable
    {
        public TransitionDrawable(Drawable[] layers) : base(layers) { }

        public bool CrossFadeEnabled { get; set; }
        public int TransitionDuration { get; private set; } = -1;

        /// <summary>
        /// Only the duration is recorded, whereas Android also starts fading to the second layer.
        /// </summary>
        public void StartTransition(int durationMillis) => TransitionDuration = durationMillis;
    }
}
