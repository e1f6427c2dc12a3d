/*
 * Animates a view's layout size, top and bottom margins and alpha, or applies them at once when no
 * animation settings are given. Animate sets the pivot and hands off to the size-and-margin path
 * and the visibility path. Each path returns true only when it changed values immediately, so one
 * RequestLayout at the end covers both. The size path runs a LayoutSizeAnimation that either
 * rewrites layout parameters each frame or scales the view while growing its bottom margin. When
 * it ends, the scale is reset and the final layout values are written. Visibility is expressed
 * only through alpha.
 */
using Android.Animation;
using Android.Runtime;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System;
using Cyrodor.UI.Extension;
using static Android.Views.Animations.Animation;
using Size = System.Drawing.Size;
using IInterpolator = Android.Views.Animations.IInterpolator;

namespace Wellelor.Android.utilities
{
    /// <summary>
    /// Timing shared by the layout animation and the alpha animation; StartOffset also serves as
    /// the alpha animation's start delay.
    /// </summary>
    public struct AnimationSettings
    {
        public IInterpolator Interpolator { get; set; }
        public long Duration { get; set; }
        public long StartOffset { get; set; }
    }

    internal static class LayoutAnimationHelper
    {
        /// <summary>
        /// A null argument leaves that property untouched, and a null animationSettings applies
        /// every requested change immediately. The pivot fractions are taken of the view's current
        /// width and height, so the defaults scale from the top centre and the view grows downward.
        /// </summary>
        public static void Animate(View view, AnimationSettings? animationSettings,
            Size? size = null, int? marginTop = null, int? marginBottom = null, bool? visibility = null,
            float widthPivot = 0.5f, float heightPivot = 0, bool useScaleAnimation = true)
        {
            var requestLayout = false;
            if (size != null || marginTop != null || marginBottom != null)
            {
                view.PivotX = view.Width * widthPivot;
                view.PivotY = view.Height * heightPivot;
                requestLayout |= HandleChangesAnimated(view, animationSettings, size, marginTop, marginBottom, useScaleAnimation);
            }

            if (visibility != null)
            {
                requestLayout |= HandleVisibilityChanges(view, animationSettings, (bool)visibility);
            }

            // Animated changes request layout themselves, so this runs only after immediate
            // changes.
            if (requestLayout) view.RequestLayout();
        }

        private static bool HandleChangesAnimated(View view, AnimationSettings? settings,
            Size? size, int? marginTop, int? marginBottom, bool useScaleAnimation)
        {
            if (settings == null)
            {
                ApplyValues(view, size, marginTop, marginBottom);
                return true;
            }

            // FillAfter keeps the final frame's transformation applied once the animation ends.
            var animation = new LayoutSizeAnimation(view, size, useScaleAnimation, marginTop, marginBottom)
            {
                Interpolator = settings.Value.Interpolator,
                Duration = settings.Value.Duration,
                StartOffset = settings.Value.StartOffset,
                FillAfter = true
            };

            // Captured before the animation starts because scale mode temporarily inflates the
            // bottom margin; the end handler restores it when no new bottom margin was requested.
            var originalBottomMargin = (view.LayoutParameters as ViewGroup.MarginLayoutParams)?.BottomMargin;
            animation.AnimationEnd += (sender, args) =>
            {
                // In scale mode the layout parameters still hold the old size, so scaling is
                // swapped for real values here; the scale goes back to 1, not to the view's
                // starting scale. Without scaling, the frames write the values themselves.
                if (useScaleAnimation) {
                    view.ScaleX = 1.0f;
                    view.ScaleY = 1.0f;
                    ApplyValues(view, size, marginTop, marginBottom ?? originalBottomMargin);
                }

                view.RequestLayout();
            };

            view.StartAnimation(animation);
            return false;
        }

        /// <summary>
        /// Margin writes require the layout parameters to be MarginLayoutParams.
        /// </summary>
        private static void ApplyValues(View view,
            Size? size, int? marginTop, int? marginBottom)
        {
            if (size != null)
            {
                view.LayoutParameters!.Height = size.Value.Height;
                view.LayoutParameters.Width = size.Value.Width;
            }

            if (marginTop != null) ((ViewGroup.MarginLayoutParams)view.LayoutParameters!).TopMargin = (int)marginTop;
            if (marginBottom != null)  ((ViewGroup.MarginLayoutParams)view.LayoutParameters!).BottomMargin = (int)marginBottom;
        }

        private static bool HandleVisibilityChanges(View view, AnimationSettings? settings, bool visible)
        {
            var newAlpha = visible ? 1f : 0f;
            if (settings == null)
            {
                view.Alpha = newAlpha;
                return true;
            }

            var alpha = view.Alpha;

            // Already at the target alpha, so there is nothing to animate and no layout is
            // requested.
            if (Math.Abs(alpha - newAlpha) < float.Epsilon)
                return false;

            // The property animator runs independently of the layout animation, so size and
            // visibility can change together.
            view.Animate()
                .Alpha(newAlpha)
                .SetDuration(settings.Value.Duration)
                .SetInterpolator(settings.Value.Interpolator)
                .SetStartDelay(settings.Value.StartOffset)
                .Start();
            return false;
        }

        /// <summary>
        /// Interpolates layout size, margins or scale per frame; the previous* fields hold the last
        /// written values so that unchanged frames skip the layout pass.
        /// </summary>
        private class LayoutSizeAnimation : Animation
        {
            private readonly View view;
            /// <summary>
            /// Null when no target size was given; deltaTop and deltaBottom stay null when their
            /// margin wasn't given or the layout parameters carry no margins.
            /// </summary>
            private readonly Size? deltaSize;
            private readonly Size originalSize;
            private Size previousFrameSize;
            private readonly float originalScaleX;
            private readonly float originalScaleY;
            private readonly float deltaScaleX;
            private readonly float deltaScaleY;
            private float previousScaleX;
            private float previousScaleY;

            private readonly int originalTop;
            private readonly int? deltaTop;
            private int previousTop;

            private readonly int originalBottom;
            private readonly int? deltaBottom;
            private int previousBottom;
            private readonly bool useScaleForSize;

            public LayoutSizeAnimation(View animatedView, Size? size, bool useScale, int? top, int? bottom)
            {
                view = animatedView;
                useScaleForSize = useScale;

                // Uses the layout parameters' requested width and height, not the measured size,
                // as the base for all deltas.
                originalSize = new Size(view.LayoutParameters!.Width, view.LayoutParameters.Height);
                originalScaleX = view.ScaleX;
                originalScaleY = view.ScaleY;

                previousFrameSize = new Size(originalSize.Width, originalSize.Height);
                previousScaleX = view.ScaleX;
                previousScaleY = view.ScaleY;
                
                if (size != null)
                {
                    deltaSize = new Size(size.Value.Width - originalSize.Width,
                        size.Value.Height - originalSize.Height);

                    // Scale deltas are relative to the original layout size; for example, going
                    // from 200 to 300 wide gives 0.5, ending at scale 1.5. A side of size zero
                    // can't be scaled, so it keeps its scale until the end applies the new size.
                    deltaScaleX = originalSize.Width != 0 ? deltaSize.Value.Width * 1f / originalSize.Width : 0;
                    deltaScaleY = originalSize.Height != 0 ? deltaSize.Value.Height * 1f / originalSize.Height : 0;
                }

                if (view.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
                {
                    originalTop = previousTop = layoutParams.TopMargin;
                    if (top != null) deltaTop = top - originalTop;
                    originalBottom = previousBottom = layoutParams.BottomMargin;
                    if (bottom != null) deltaBottom = bottom - originalBottom;
                }
            }

            protected override void ApplyTransformation(float interpolatedTime,
                Transformation t)
            {
                base.ApplyTransformation(interpolatedTime, t);
                var changed = false;

                // Layout mode: going from 200 to 300 wide, interpolated time 0.25 gives a width of
                // 225. Each side is written only when its rounded value changes.
                if (deltaSize != null && !useScaleForSize)
                {
                    var newHeight = (int)Math.Round(originalSize.Height + deltaSize.Value.Height * interpolatedTime);
                    var newWidth = (int)Math.Round(originalSize.Width + deltaSize.Value.Width * interpolatedTime);

                    if (newHeight != previousFrameSize.Height)
                    {
                        previousFrameSize = new Size(previousFrameSize.Width, newHeight);
                        view.LayoutParameters!.Height = newHeight;
                        changed = true;
                    }
                    if (newWidth != previousFrameSize.Width)
                    {
                        previousFrameSize = new Size(newWidth, newHeight);
                        view.LayoutParameters!.Width = newWidth;
                        changed = true;
                    }
                }

                // Scale mode touches only the draw-time scale, so it leaves changed unset and
                // causes no layout request by itself.
                if (deltaSize != null && useScaleForSize)
                {
                    var newScaleX = originalScaleX + deltaScaleX * interpolatedTime;
                    var newScaleY = originalScaleY + deltaScaleY * interpolatedTime;

                    if (Math.Abs(newScaleX - previousScaleX) > float.Epsilon)
                    {
                        previousScaleX = newScaleX;
                        view.ScaleX = newScaleX;
                    }
                    if (Math.Abs(newScaleY - previousScaleY) > float.Epsilon)
                    {
                        previousScaleY = newScaleY;
                        view.ScaleY = newScaleY;
                    }
                }
                
                if (deltaTop != null)
                {
                    var newTop = (int)Math.Round(originalTop + deltaTop.Value * interpolatedTime);
                    if (newTop != previousTop)
                    {
                        previousTop = newTop;
                        ((ViewGroup.MarginLayoutParams)view.LayoutParameters!).TopMargin = newTop;
                        changed = true;
                    }
                }

                // In scale mode the bottom margin also grows by the height delta, reserving the
                // space the scaled view covers. For example, with bottom margin 10, a requested 15
                // and height going from 100 to 150, time 0.4 gives 10 + 55 × 0.4 = 32. In layout
                // mode this branch is reached only when deltaBottom is set.
                if (deltaBottom != null || (useScaleForSize && deltaSize != null && deltaSize.Value.Height != 0))
                {
                    var newBottom = (int)Math.Round(originalBottom + (useScaleForSize ? (deltaBottom ?? 0) + (deltaSize?.Height ?? 0) : deltaBottom.Value) * interpolatedTime);
                    if (newBottom != previousBottom)
                    {
                        previousBottom = newBottom;
                        ((ViewGroup.MarginLayoutParams)view.LayoutParameters!).BottomMargin = newBottom;
                        changed = true;
                    }
                }

                if (changed) view.RequestLayout();
            }

            /// <summary>
            /// Tells the framework this animation changes the view's bounds.
            /// </summary>
            public override bool WillChangeBounds()
            {
                return true;
            }
        }
    }
}
