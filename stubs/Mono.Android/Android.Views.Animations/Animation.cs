// Stand-in for Android.Views.Animations.Animation: timing settings and the frame callback; a view runs it (View.StartAnimation).
using System;

namespace Android.Views.Animations
{
    public abstract partial class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
        public long StartOffset { get; set; }
        public IInterpolator Interpolator { get; set; }
        public bool FillAfter { get; set; }
        public bool HasEnded { get; private set; }

        public event EventHandler<AnimationEndEventArgs> AnimationEnd;

        public virtual bool WillChangeBounds() => false;

        protected virtual void ApplyTransformation(float interpolatedTime, Transformation t) { }

        /// <summary>Applies the frame at the given fraction of the duration (0..1); at 1 the animation ends.</summary>
        public bool GetTransformation(float normalizedTime, Transformation outTransformation)
        {
            // Android's GetTransformation takes the current time in milliseconds and works out the
            // fraction from start time and duration itself; here the caller passes the fraction.
            float time = Math.Clamp(normalizedTime, 0f, 1f);
            ApplyTransformation(Interpolator?.GetInterpolation(time) ?? time, outTransformation);
            if (time >= 1f && !HasEnded)
            {
                HasEnded = true;
                AnimationEnd?.Invoke(this, new AnimationEndEventArgs(this));
            }
            return !HasEnded;
        }

        public void Cancel() => HasEnded = true;

        public partial class AnimationEndEventArgs : EventArgs
        {
            public AnimationEndEventArgs(Animation animation) { Animation = animation; }
            public Animation Animation { get; }
        }
    }
}
