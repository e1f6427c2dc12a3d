// Stand-in for Android.Content.Res.TypedArray (part used by the libraries 004-012): the styled
// drawables of a theme (blank drawables here) and recycling.
namespace Android.Content.Res
{
    public partial class TypedArray
    {
        public bool IsRecycled { get; private set; }

        public global::Android.Graphics.Drawables.Drawable GetDrawable(int index) => new global::Android.Graphics.Drawables.ColorDrawable();

        public void Recycle() => IsRecycled = true;

        public bool GetBoolean(int index, bool defValue) => defValue;
    }
}
