/*
 * Cross-fades between the first two ImageView children found at inflation: one holds the shown
 * bitmap and the other is kept free for the next one. The first SetCurrentImage shows its bitmap
 * at once. Later calls load the free view and fade it in while the other view fades out. OnDraw
 * steps the alphas from a Stopwatch and keeps invalidating while it runs, and a posted runnable
 * ends the fade at its duration if drawing has not already done so. A bitmap that arrives mid-fade
 * becomes the single pending image, the running fade is shortened, and the pending image fades in
 * once that fade ends.
 */
using System;
using System.Diagnostics;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Cyrodor.UI.Widget
{
    public class CrossFadeImageLayout : FrameLayout
    {
        /// <summary>
        /// Posts to the main looper, so the finish runnable runs on the UI thread, the same thread
        /// as OnDraw.
        /// </summary>
        private readonly Handler handler = new Handler(Looper.MainLooper);
        /// <summary>
        /// Runs only while a fade is in progress; IsRunning is how OnDraw and AnimateViews tell
        /// that a fade is active.
        /// </summary>
        private readonly Stopwatch sw = new Stopwatch();

        private int currentFadeDurationMs;

        private Bitmap currentImage;
        
        /// <summary>
        /// Null until the first image is set. After that it is the hidden view that receives the
        /// next bitmap, and InView and OutView are both derived from it.
        /// </summary>
        private ViewWrapper freeView;
        /// <summary>
        /// Alphas are captured when a fade starts, so a fade that begins from partly faded views
        /// continues from where they are.
        /// </summary>
        private float inViewStartAlpha;
        /// <summary>
        /// At most one image waits here; a newer one disposes and replaces it.
        /// </summary>
        private ImageWrapper nextImage;

        private OnAnimationFinish onAnimationFinish;
        private float outViewStartAlpha;
        private ViewWrapper view0;
        private ViewWrapper view1;

        public int FadeDurationMs { get; set; } = 1500;

        public CrossFadeImageLayout(Context context) : base(context)
        {
            // ViewGroups skip OnDraw by default, and the fade is stepped from OnDraw, so drawing
            // must stay enabled.
            SetWillNotDraw(false);
        }

        public CrossFadeImageLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            SetWillNotDraw(false);
        }

        public void SetCurrentImage(Bitmap value, bool autoDispose)
        {
            // Setting the same bitmap again returns here without reloading or disposing anything.
            if (currentImage == value)
            {
                return;
            }

            currentImage = value;
            // Before any image there is nothing to fade out, so view0 is shown at full alpha and
            // view1 becomes the free view.
            if (freeView == null)
            {
                view0.SetImage(value, autoDispose);
                view0.Visibility = ViewStates.Visible;
                view0.Alpha = 1.0f;
                freeView = view1;
            }
            else
            {
                AnimateViews(value, autoDispose);
            }
        }

        protected override void Dispose(bool disposing)
        {
            StopAnim();
            onAnimationFinish?.Dispose();
            handler.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnDraw(Canvas canvas)
        {
            // Alphas are set before base drawing so this frame shows the current step; the
            // trailing Invalidate requests the next frame until the fade completes.
            if (sw.IsRunning)
            {
                ApplyAnim();
            }

            base.OnDraw(canvas);

            if (sw.IsRunning)
            {
                Invalidate();
            }
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            // Needs at least two ImageView children; with fewer, view0 or view1 stays null and the
            // lines after the loop throw. Extra ImageViews are ignored, and both chosen views
            // start hidden at zero alpha.
            var childCount = ChildCount;
            for (var i = 0; i < childCount; i++)
            {
                if (GetChildAt(i) is ImageView childAt)
                {
                    if (view0 == null)
                    {
                        view0 = new ViewWrapper(childAt);
                    }
                    else if (view1 == null)
                    {
                        view1 = new ViewWrapper(childAt);
                    }
                }
            }

            view0.Visibility = ViewStates.Invisible;
            view0.Alpha = 0.0f;
            view1.Visibility = ViewStates.Invisible;
            view1.Alpha = 0.0f;
        }

        private static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * t;
        }

        private void AnimateViews(Bitmap bitmap, bool autoDispose)
        {
            if (onAnimationFinish == null)
            {
                onAnimationFinish = new OnAnimationFinish(this);
            }

            if (sw.IsRunning)
            {
                // With nothing pending, the fade restarts on the same two views from their current
                // alphas with a short duration. tempMs is half of elapsedLeft, clamped to 1..500,
                // so a left value of 1200 gives 500 and 100 gives 50. freeView is not swapped, so
                // the new bitmap waits as the pending image.
                if (nextImage == null)
                {
                    StopAnim();

                    var elapsedMs = (int)sw.ElapsedMilliseconds;
                    var elapsedLeft = currentFadeDurationMs - elapsedMs;
                    var tempMs = Math.Max(1, Math.Min(500, elapsedLeft / 2));

                    inViewStartAlpha = InView().Alpha;
                    outViewStartAlpha = OutView().Alpha;

                    StartAnim(tempMs);
                }
                else
                {
                    // The older pending image is recycled if it was set to auto-dispose, and the
                    // shortened fade keeps running.
                    nextImage.DisposeImage();
                }


                nextImage = new ImageWrapper
                {
                    Image = bitmap,
                    AutoDispose = autoDispose
                };
                return;
            }

            nextImage = null;

            // The free view loads the bitmap, then freeView switches to the view that was showing.
            // The loaded view becomes InView and the shown one becomes OutView.
            freeView.SetImage(bitmap, autoDispose);

            freeView = freeView == view0 ? view1 : view0;

            var viewIn = InView();
            var viewOut = OutView();

            viewIn.Visibility = ViewStates.Visible;
            inViewStartAlpha = viewIn.Alpha;
            outViewStartAlpha = viewOut.Alpha;

            StartAnim(FadeDurationMs);
        }

        private void ApplyAnim()
        {
            var inView = InView();
            var outView = OutView();

            var elapsedMs = sw.ElapsedMilliseconds;
            // Example: a 1500 ms fade read at 750 ms gives t = 0.5, so an in view starting at 0
            // reaches 0.5 and an out view starting at 1 drops to 0.5.
            if (elapsedMs < currentFadeDurationMs)
            {
                var timeInterpolation = elapsedMs / (float)currentFadeDurationMs;
                inView.Alpha = Lerp(inViewStartAlpha, 1.0f, timeInterpolation);
                outView.Alpha = Lerp(outViewStartAlpha, 0.0f, timeInterpolation);
            }
            else
            {
                // Whichever of OnDraw or the posted runnable gets here first, StopAnim stops the
                // Stopwatch and removes the runnable, so the other path does not complete the fade
                // again.
                CompleteAnimation();
            }
        }

        private void CompleteAnimation()
        {
            StopAnim();

            var inView = InView();
            var outView = OutView();

            inView.Alpha = 1.0f;

            outView.Visibility = ViewStates.Invisible;
            outView.Alpha = 0.0f;

            // The pending image is cleared before the call. Because the Stopwatch is stopped,
            // AnimateViews takes its normal path and starts a full FadeDurationMs fade into the
            // out view that was just hidden.
            if (nextImage != null)
            {
                var nextImageCopy = nextImage;
                nextImage = null;
                AnimateViews(nextImageCopy.Image, nextImageCopy.AutoDispose);
            }
        }

        private ViewWrapper InView()
        {
            return freeView == view0 ? view1 : view0;
        }

        private ViewWrapper OutView()
        {
            return freeView == view0 ? view0 : view1;
        }

        private void StartAnim(int fadeDurationMs)
        {
            currentFadeDurationMs = fadeDurationMs;
            sw.Restart();
            // The posted runnable ends the fade at its duration even if no frame is drawn;
            // Invalidate starts the OnDraw frame loop.
            handler.PostDelayed(onAnimationFinish, fadeDurationMs);
            Invalidate();
        }

        private void StopAnim()
        {
            sw.Reset();
            handler.RemoveCallbacks(onAnimationFinish);
        }

        private class ImageWrapper
        {
            public bool AutoDispose { get; set; }

            public Bitmap Image { get; set; }

            public void DisposeImage()
            {
                // Recycles and disposes the bitmap only when it was handed over with auto-dispose;
                // the reference is cleared either way.
                if (AutoDispose && Image != null)
                {
                    Image.Recycle();
                    Image.Dispose();
                }

                Image = null;
            }
        }

        private class OnAnimationFinish : Java.Lang.Object, Java.Lang.IRunnable
        {
            private readonly CrossFadeImageLayout master;

            public OnAnimationFinish(CrossFadeImageLayout aMaster)
            {
                master = aMaster;
            }

            public void Run()
            {
                master.CompleteAnimation();
            }
        }

        private class ViewWrapper : ImageWrapper
        {
            private readonly ImageView view;

            public ViewWrapper(ImageView aView)
            {
                view = aView;
            }

            public float Alpha
            {
                get => view.Alpha;
                set => view.Alpha = value;
            }

            public ViewStates Visibility
            {
                get => view.Visibility;
                set => view.Visibility = value;
            }

            public void SetImage(Bitmap image, bool autoDispose)
            {
                // The bitmap this view held before is released under its own auto-dispose setting
                // before the new one is stored and shown.
                DisposeImage();

                AutoDispose = autoDispose;
                Image = image;
                view.SetImageBitmap(image);
            }
        }
    }
}
