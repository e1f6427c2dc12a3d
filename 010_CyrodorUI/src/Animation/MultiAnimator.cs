/*
 * Plays an IMultiAnimation's settings on an Android View through ViewPropertyAnimator. Start
 * cancels any earlier run, takes the View from the animation's UI element and applies delay,
 * duration and easing. It then queues alpha, translation, scale and rotation targets, each only
 * when its Is…Used flag is set, and starts the animator. A listener wraps the animation's start
 * and end actions so that isRunning follows the native callbacks. Cancel and Dispose detach and
 * dispose that listener. If MultiAnimation, its UIElement or the native element is null, Start
 * does nothing.
 */
using System;
using System.Drawing;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Utils;
using Android.Views;

namespace Cyrodor.UI.Animation {
    public class MultiAnimator : IMultiAnimator {
        /// <summary>
        /// Owned by this animator: replaced on each Start and disposed by Cancel.
        /// </summary>
        private AnimatorListener animatorListener;
        /// <summary>
        /// Start never sets this directly; only the listener's start and end callbacks change it.
        /// </summary>
        private bool isRunning;
        private ViewPropertyAnimator viewPropertyAnimator;
        public IAnimation Animation => this.MultiAnimation;
        public IMultiAnimation MultiAnimation { get; set; }

        public void Cancel() {
            // The run is canceled while the listener is still attached, and only then is the
            // listener detached and disposed, so a disposed listener is not left on the native
            // animator.
            this.viewPropertyAnimator?.Cancel();
            this.viewPropertyAnimator?.SetListener(null);
            this.animatorListener?.Dispose();
            this.animatorListener = null;
        }

        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsRunning() {
            return this.isRunning;
        }

        public void Start() {
            this.Cancel();
            // A null anywhere in the chain gives a null view, and the whole body below is skipped.
            // A non-View native element throws InvalidCastException.
            View view = (View)this.MultiAnimation?.UIElement?.NativeElement;
            this.viewPropertyAnimator = view?.Animate();
            if (view != null && this.viewPropertyAnimator != null) {
                // Android takes the delay and duration as whole milliseconds, so the values are
                // cast to long.
                this.viewPropertyAnimator.SetStartDelay((long)this.MultiAnimation.StartDelay);
                this.viewPropertyAnimator.SetDuration((long)this.MultiAnimation.Duration);
                this.viewPropertyAnimator.SetInterpolator((Android.Animation.ITimeInterpolator)new AnimationDataConversion().EasingToTimeInterpolator(this.MultiAnimation.Interpolator));
                // The actions are captured when Start runs, so replacing them on MultiAnimation
                // later does not affect the animation already playing.
                var runningAnimationStartAction = MultiAnimation.OnAnimationStartAction;
                Action onAnimationStartAction = delegate {
                    isRunning = true;
                    runningAnimationStartAction?.Invoke();
                };
                var runningAnimationEndAction = MultiAnimation.OnAnimationEndAction;
                Action<bool> onAnimationEndAction = delegate (bool wasCanceled) {
                    isRunning = false;
                    runningAnimationEndAction?.Invoke(wasCanceled);
                };
                this.animatorListener = new AnimatorListener {
                    OnAnimationStartAction = onAnimationStartAction,
                    OnAnimationEndAction = onAnimationEndAction
                };
                this.viewPropertyAnimator.SetListener(this.animatorListener);
                // ViewPropertyAnimator calls only queue target values; nothing moves until Start
                // at the end of this block.
                if (this.MultiAnimation.IsAlphaUsed) {
                    this.viewPropertyAnimator.Alpha(this.MultiAnimation.ToAlpha);
                }
                if (this.MultiAnimation.IsTranslateUsed) {
                    switch (this.MultiAnimation.TranslateStrategy) {
                        case TranslateStrategy.By:
                            // By is relative to the current translation: a ByXDelta in dp is
                            // converted to pixels and added to the view's TranslationX.
                            this.viewPropertyAnimator.TranslationXBy(AndroidUtils.ConvertDpToPixels(this.MultiAnimation.ByXDelta));
                            this.viewPropertyAnimator.TranslationYBy(AndroidUtils.ConvertDpToPixels(this.MultiAnimation.ByYDelta));
                            break;
                        case TranslateStrategy.To:
                            this.viewPropertyAnimator.TranslationX(AndroidUtils.ConvertDpToPixels(this.MultiAnimation.ToXDelta));
                            this.viewPropertyAnimator.TranslationY(AndroidUtils.ConvertDpToPixels(this.MultiAnimation.ToYDelta));
                            break;
                        case TranslateStrategy.FromTo:
                            // FromTo snaps the view to the From offsets at once and then animates
                            // to the To offsets.
                            view.TranslationX = AndroidUtils.ConvertDpToPixels(this.MultiAnimation.FromXDelta);
                            view.TranslationY = AndroidUtils.ConvertDpToPixels(this.MultiAnimation.FromYDelta);
                            this.viewPropertyAnimator.TranslationX(AndroidUtils.ConvertDpToPixels(this.MultiAnimation.ToXDelta));
                            this.viewPropertyAnimator.TranslationY(AndroidUtils.ConvertDpToPixels(this.MultiAnimation.ToYDelta));
                            break;
                        // Both points are offsets from the view's on-screen position. The source
                        // uses FromXView and FromYView, and the destination uses ToXView and
                        // ToYView. Both are computed before the view is moved. The view jumps by
                        // the source offset and then animates to its original translation plus the
                        // destination offset. Example: if the view is at screen x 100 and ToXView
                        // is at x 300 with width 200 and ToXDeltaRatio 0.5, the destination X is
                        // 300 + 100 - 100 = 300 pixels beyond the current translation.
                        case TranslateStrategy.RelativeFromRelativeTo: {
                                View animatedView = (View)this.MultiAnimation.FromXView.NativeElement;
                                View relativeUIViewX = (View)this.MultiAnimation.ToXView.NativeElement;
                                View relativeUIViewY = (View)this.MultiAnimation.FromYView.NativeElement;
                                View relativeUIViewY2 = (View)this.MultiAnimation.ToYView.NativeElement;
                                PointF sourceTranslation = this.CalculateRelativeTranslation(view, animatedView, this.MultiAnimation.FromXDeltaRatio, relativeUIViewY, this.MultiAnimation.FromYDeltaRatio);
                                PointF destinationTranslation = this.CalculateRelativeTranslation(view, relativeUIViewX, this.MultiAnimation.ToXDeltaRatio, relativeUIViewY2, this.MultiAnimation.ToYDeltaRatio);
                                float currentTranslationX = view.TranslationX;
                                float currentTranslationY = view.TranslationY;
                                view.TranslationX += sourceTranslation.X;
                                view.TranslationY += sourceTranslation.Y;
                                this.viewPropertyAnimator.TranslationX(currentTranslationX + destinationTranslation.X);
                                this.viewPropertyAnimator.TranslationY(currentTranslationY + destinationTranslation.Y);
                                break;
                            }
                        // The exception is thrown after delay, duration, listener and any earlier
                        // targets have been set, and before Start is called on the animator.
                        default:
                            throw new NotImplementedException("Translate strategy " + MultiAnimation.TranslateStrategy.ToString() + " is not implemented in Animator.Start");
                    }
                }
                if (this.MultiAnimation.IsScaleUsed) {
                    switch (this.MultiAnimation.ScaleStrategy) {
                        case ScaleStrategy.By:
                            // By multiplies the current scale. Example: ScaleX 2 with ByScaleX 1.5
                            // animates to 3.
                            this.viewPropertyAnimator.ScaleX(view.ScaleX * this.MultiAnimation.ByScaleX);
                            this.viewPropertyAnimator.ScaleY(view.ScaleY * this.MultiAnimation.ByScaleY);
                            break;
                        case ScaleStrategy.To:
                            this.viewPropertyAnimator.ScaleX(this.MultiAnimation.ToScaleX);
                            this.viewPropertyAnimator.ScaleY(this.MultiAnimation.ToScaleY);
                            break;
                        case ScaleStrategy.FromTo:
                            view.ScaleX = this.MultiAnimation.FromScaleX;
                            view.ScaleY = this.MultiAnimation.FromScaleY;
                            this.viewPropertyAnimator.ScaleX(this.MultiAnimation.ToScaleX);
                            this.viewPropertyAnimator.ScaleY(this.MultiAnimation.ToScaleY);
                            break;
                        default:
                            throw new NotImplementedException("Scale strategy " + MultiAnimation.ScaleStrategy.ToString() + " is not implemented in Animator.Start");
                    }
                }
                if (this.MultiAnimation.IsRotateUsed) {
                    switch (this.MultiAnimation.RotateStrategy) {
                        case RotateStrategy.By:
                            // RotationBy adds degrees to the current rotation, whereas Rotation in
                            // the To case sets an absolute angle.
                            this.viewPropertyAnimator.RotationBy(this.MultiAnimation.ByRotationDelta);
                            break;
                        case RotateStrategy.To:
                            this.viewPropertyAnimator.Rotation(this.MultiAnimation.ToRotationDelta);
                            break;
                        case RotateStrategy.FromTo:
                            // FromTo sets the starting angle at once, before the animation runs.
                            view.Rotation = this.MultiAnimation.FromRotationDelta;
                            this.viewPropertyAnimator.Rotation(this.MultiAnimation.ToRotationDelta);
                            break;
                        default:
                            throw new NotImplementedException("Rotate strategy " + MultiAnimation.RotateStrategy.ToString() + " is not implemented in Animator.Start");
                    }
                }
                this.viewPropertyAnimator.Start();
            }
        }

        /// <summary>
        /// Only the disposing path does anything: it cancels the run and drops the reference to the
        /// animation.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                this.Cancel();
                this.MultiAnimation = null;
            }
        }

        /// <summary>
        /// Returns the pixel offset from animatedView's top-left corner on screen to a point
        /// deltaXRatio across relativeUIViewX's width and deltaYRatio down relativeUIViewY's
        /// height. Example: animatedView at (50, 40), relativeUIViewX at x 200 with width 100 and
        /// ratio 1, relativeUIViewY at y 80 with height 60 and ratio 0 gives (250, 40).
        /// </summary>
        private PointF CalculateRelativeTranslation(View animatedView, View relativeUIViewX, float deltaXRatio, View relativeUIViewY, float deltaYRatio) {
            // Each GetLocationOnScreen call overwrites this shared buffer, so its values are
            // copied out right after each call.
            int[] array = new int[2];
            animatedView.GetLocationOnScreen(array);
            int animatedX = array[0];
            int animatedY = array[1];
            relativeUIViewX.GetLocationOnScreen(array);
            int relativeX = array[0];
            relativeUIViewY.GetLocationOnScreen(array);
            int relativeY = array[1];
            float x = (float)relativeX + (float)relativeUIViewX.Width * deltaXRatio - (float)animatedX;
            float y = (float)relativeY + (float)relativeUIViewY.Height * deltaYRatio - (float)animatedY;
            return new PointF(x, y);
        }
    }
}
