/*
 * Swaps an image drawable for one loaded from a URI through FFImageLoading. The old drawable is
 * marked no longer displayed, and the new one is awaited, handed to the optional callback and
 * returned. Each stage catches and logs its own exceptions, so a failed load returns null instead
 * of throwing. Callers must keep the returned value, since the argument is only a local copy.
 */
using System;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Graphics.Drawables;
using FFImageLoading;
using Cyrodor.UI.Logging;

namespace Cyrodor.UI.Extension
{
    public static class BitmapDrawableExtension
    {
        public static async Task<FFImageLoading.Drawables.SelfDisposingBitmapDrawable> LoadFromUri(
            this FFImageLoading.Drawables.SelfDisposingBitmapDrawable bitmapDrawable, String uri, Action<BitmapDrawable> onBitmapLoadedAction)
        {
            try
            {
                bitmapDrawable?.SetNoLongerDisplayed();
                // Cleared so that a failed load below returns null rather than the drawable just
                // released.
                bitmapDrawable = null;
            }
            catch (Exception e)
            {
                Logs.Error($"Bitmap Drawable Extension SetNoLongerDisplayed exception : {e.Message}", "cyrodor_ui");
            }
            
            try
            {
                bitmapDrawable = await ImageService.Instance.LoadUrl(uri).AsBitmapDrawableAsync();
            }
            catch (Exception e)
            {
                // On some phones GC.Collect() alone is not enough, so when the inner exception is an
                // OutOfMemoryException the image memory cache is cleared and a full collection is forced.
                Logs.Debug(e.Message, "cyrodor_ui");
                if (e.InnerException is OutOfMemoryException)
                {
                    ImageService.Instance.InvalidateMemoryCache();
                    GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
                }
            }

            if (bitmapDrawable != null)
            {
                try
                {
                    // Runs only when a drawable was loaded. An exception from the callback is
                    // logged, and the drawable is still returned.
                    onBitmapLoadedAction?.Invoke((BitmapDrawable)bitmapDrawable);
                }
                catch (Exception e)
                {
                    Logs.Error($"Bitmap Drawable Extension onBitmapLoaded exception : {e.Message}", "cyrodor_ui");
                }
            }

            return bitmapDrawable;
        }
    }
}
