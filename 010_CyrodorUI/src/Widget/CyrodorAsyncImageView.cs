using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using FFImageLoading;
using FFImageLoading.Work;
using Google.Android.Material.ImageView;

namespace Cyrodor.UI.Widget
{
    // Override required for FFImageLoader to resolve view type.
    public class CyrodorAsyncImageView : ShapeableImageView
    {
        /// <summary>
        /// The most recent scheduled load. It is cancelled before a new load starts and on dispose.
        /// </summary>
        private IScheduledWork currentTask;

        public CyrodorAsyncImageView(Context context) : base(context)
        {
        }

        public CyrodorAsyncImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CyrodorAsyncImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        /// <summary>
        /// Cancels the load image task and injections. Does not affect this or ImageService caches.
        /// </summary>
        public void CancelImageLoadTask()
        {
            currentTask?.Cancel();
            
        }
        public void LoadImage(TaskParameter taskParameter)
        {
            // Cancel image injections running in the background if there is a new injection soon to follow.
            CancelImageLoadTask();
            
            // Keeping the returned work is what lets the next load or Dispose cancel it.
            currentTask = taskParameter.Into(this);
        }

        protected CyrodorAsyncImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cancel first, so the pending load is stopped before the image and background are
                // cleared.
                currentTask?.Cancel();
                currentTask = null;
                //Safe to do from main thread. Should be performed when image loading or setup is still on the background thread.
                SetImageBitmap(null);
                // Both the bitmap and drawable paths are cleared, along with the background, so
                // the view holds no image references after disposal.
                SetImageDrawable(null);
                SetBackgroundDrawable(null);
                
            }
            
            base.Dispose(disposing);
        }
    }
}
