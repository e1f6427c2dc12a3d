/*
 * Animates a Color property by interpolating between packed ARGB integers and converting each
 * frame back into the library's Color type.
 */
using Android.Animation;
using Java.Lang;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using System;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Android Color Property Animator.
    /// </summary>
    public class ColorPropertyAnimator : BasePropertyAnimator<Color>
    {
        public ColorPropertyAnimator()
        {
            this.valueUpdater = (ValueAnimator valueAnimator) =>
            {
                // The animated value is the packed ARGB integer produced by ArgbEvaluator.
                // Unpacking it through System.Drawing and rebuilding it with FromRGBA keeps the
                // channels separate; for example, 0x80FF0000 becomes R 255, G 0, B 0, A 128.
                var color = global::System.Drawing.Color.FromArgb((int)valueAnimator.AnimatedValue);
                this.PropertyAnimation.PropertySetter(Color.FromRGBA(color.R, color.G, color.B, color.A));
            };
        }

        private Action<ValueAnimator> valueUpdater;
        protected override Action<ValueAnimator> ValueUpdater
        {
            get
            {
                return this.valueUpdater;
            }
            set
            {
                this.valueUpdater = value;
            }
        }

        protected override ValueAnimator CreateValueAnimator()
        {
            return ValueAnimator.OfObject(new ArgbEvaluator(), PropertyAnimation.PropertyGetter().ToNative().ToArgb(), PropertyAnimation.ToValue.ToNative().ToArgb());
        }
    }
}
