// Stand-in for Android.Graphics.Drawables.InsetDrawable.
namespace Android.Graphics.Drawables
{
    public partial class InsetDrawable : Drawable
    {
        /// <summary>
        /// The intrinsic size stays -1 here, whereas Android adds the insets to the inner
        /// drawable's size.
        /// </summary>
        public InsetDrawable(Drawable drawable, int insetLeft, int insetTop, int insetRight, int insetBottom)
        {
            Drawable = drawable;
            InsetLeft = insetLeft;
            InsetTop = insetTop;
            InsetRight = insetRight;
            InsetBottom = insetBottom;
        }

        public Drawable Drawable { get; }
        public int InsetLeft { get; }
        public int InsetTop { get; }
        public int InsetRight { get; }
        public int InsetBottom { get; }
    }
}
