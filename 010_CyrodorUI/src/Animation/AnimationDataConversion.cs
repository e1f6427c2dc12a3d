/*
 * Maps the library's AnimationEasing values onto Android interpolators, so property animators and
 * constraint animators can share one timing setting. Each call builds a new interpolator instance.
 */
using Android.Animation;
using Android.Views.Animations;
using System;

using IInterpolator = Android.Views.Animations.IInterpolator;

namespace Cyrodor.UI.Animation
{
    /// <summary>
    /// Animation Data Conversion.
    /// </summary>
    public class AnimationDataConversion
    {
        #region Public Methods
        /// <summary>
        /// Easings to time interpolator.
        /// </summary>
        /// <param name="animationEasing">AnimationEasing.</param>
        /// <returns>IInterpolator.</returns>
        public IInterpolator EasingToTimeInterpolator(AnimationEasing animationEasing)
        {
            // Linear keeps a constant rate, EaseInOut speeds up then slows down, EaseIn only
            // speeds up and EaseOut only slows down. Any value not matched here falls through to
            // the exception below.
            switch (animationEasing)
            {
                case AnimationEasing.Linear:
                    return new LinearInterpolator();
                case AnimationEasing.EaseInOut:
                    return new AccelerateDecelerateInterpolator();
                case AnimationEasing.EaseIn:
                    return new AccelerateInterpolator();
                case AnimationEasing.EaseOut:
                    return new DecelerateInterpolator();
            }

            throw new NotImplementedException("AnimationEasing: " + animationEasing.ToString() +
                                              " is not implemented in AnimationDataConversion.EasingToTimeInterpolator");
        }
        #endregion
    }
}
