// Stand-in for Android.Graphics.Drawables.Drawable: its alpha and colour filter.
namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable
    {
        public int Alpha { get; private set; } = 255;
        public ColorFilter ColorFilter { get; private set; }
        public Color FilterColor { get; private set; }

        public virtual void SetAlpha(int alpha) => Alpha = alpha;

        public virtual void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            FilterColor = color;
            // The mode is ignored and the filter is empty, unlike Android, which builds a
            // PorterDuffColorFilter from the colour and mode.
            ColorFilter = new ColorFilter();
        }
    }
}
