// Stand-in for FFImageLoading.Drawables.SelfDisposingBitmapDrawable: a bitmap drawable that knows the load it came from.
using Android.Content.Res;
using Android.Graphics;

namespace FFImageLoading.Drawables
{
    public partial class SelfDisposingBitmapDrawable : global::Android.Graphics.Drawables.BitmapDrawable
    {
        public SelfDisposingBitmapDrawable(Resources res, Bitmap bitmap) : base(res, bitmap) { }

        internal SelfDisposingBitmapDrawable(Work.TaskParameter source) { Source = source; }

        public Work.TaskParameter Source { get; }
        public bool IsDisplayed { get; private set; } = true;

        public void SetNoLongerDisplayed() => IsDisplayed = false;
        /// <summary>
        /// IsDisplayed is a plain flag here, with no display reference count and no freeing of the
        /// bitmap, unlike the library.
        /// </summary>
        public void SetIsDisplayed(bool isDisplayed) => IsDisplayed = isDisplayed;
    }
}
