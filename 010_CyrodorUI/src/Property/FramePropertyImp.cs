/*
 * Reads and writes a view's frame in dp and raises an event when the view's laid-out size changes.
 * The native LayoutChange subscription starts with the first subscriber and stops when the last
 * one leaves, and a lock guards the subscriber list.
 */
using System;
using System.Linq;
using Android.Views;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Utils;

namespace Cyrodor.UI.Property
{
    public class FramePropertyImp : DisposablePropertyImp<View>, IFramePropertyImp
    {
        public Rectangle Frame
        {
            // The position includes translation, matching the setter's SetX and SetY. Width and
            // height are rounded to whole dp; the position is not.
            get
            {
                return new Rectangle(
                    AndroidUtils.ConvertPixelsToDp(NativeView.Left + NativeView.TranslationX),
                    AndroidUtils.ConvertPixelsToDp(NativeView.Top + NativeView.TranslationY),
                    (float)Math.Round(AndroidUtils.ConvertPixelsToDp(NativeView.Width)),
                    (float)Math.Round(AndroidUtils.ConvertPixelsToDp(NativeView.Height)));
            }

            set
            {
                // Writing LayoutParameters back applies the new size. SetX and SetY then set
                // translation relative to the current Left and Top.
                var layoutParams = NativeView.LayoutParameters;
                layoutParams.Width = (int)Math.Round(AndroidUtils.ConvertDpToPixels(value.Width));
                layoutParams.Height = (int)Math.Round(AndroidUtils.ConvertDpToPixels(value.Height));
                NativeView.LayoutParameters = layoutParams;
                NativeView.SetX(AndroidUtils.ConvertDpToPixels(value.Left));
                NativeView.SetY(AndroidUtils.ConvertDpToPixels(value.Top));
            }
        }

        /// <summary>
        /// Starts as a no-op handler so the invocation list is never empty. OnLayout can therefore
        /// call it without a null check, and a count of 1 means only the placeholder remains.
        /// </summary>
        private EventHandler<OnFrameChangeEventArgs> onFrameDimensionsChange = (a, b) => { };
        private readonly object lockObject = new object();
        private bool onLayoutAdded = false;
        public event EventHandler<OnFrameChangeEventArgs> OnFrameDimensionsChange
        {
            add
            {
                lock (lockObject)
                {
                    // A handler added twice is kept only once.
                    if (!onFrameDimensionsChange.GetInvocationList().Contains(value))
                    {
                        onFrameDimensionsChange += value;
                        if (!onLayoutAdded)
                        {
                            NativeView.LayoutChange += OnLayout;
                            onLayoutAdded = true;
                        }
                    }
                }
            }
            remove
            {
                lock (lockObject)
                {
                    onFrameDimensionsChange -= value;
                    if (onFrameDimensionsChange.GetInvocationList().Count() == 1 && onLayoutAdded)
                    {
                        NativeView.LayoutChange -= OnLayout;
                        onLayoutAdded = false;
                    }
                }
            }
        }

        // Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                NativeView.LayoutChange -= OnLayout;
                onFrameDimensionsChange = null;
            }

            base.Dispose(disposing);
        }

        // Private Methods

        private void OnLayout(object sender, View.LayoutChangeEventArgs e)
        {
            int width = e.Right - e.Left;
            int oldWidth = e.OldRight - e.OldLeft;
            int height = e.Bottom - e.Top;
            int oldHeight = e.OldBottom - e.OldTop;
            // Fires only when the size changes: a move with an unchanged size, such as 0–100
            // becoming 20–120, raises nothing. The reported position is the layout Left and Top
            // without translation, unlike Frame.
            if (oldWidth != width || oldHeight != height)
            {
                onFrameDimensionsChange(NativeView, new OnFrameChangeEventArgs
                {
                    LayoutInfo = new Rectangle(
                        AndroidUtils.ConvertPixelsToDp(e.Left),
                        AndroidUtils.ConvertPixelsToDp(e.Top),
                        (float)Math.Round(AndroidUtils.ConvertPixelsToDp(width)),
                        (float)Math.Round(AndroidUtils.ConvertPixelsToDp(height)))
                });
            }
        }
    }
}
