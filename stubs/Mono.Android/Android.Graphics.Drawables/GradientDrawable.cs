// Stand-in for Android.Graphics.Drawables.GradientDrawable: fill colour or gradient colours, stroke and corner radii.
namespace Android.Graphics.Drawables
{
    public partial class GradientDrawable : Drawable
    {
        public GradientDrawable() { }

        public Color? FillColor { get; private set; }
        public int[] GradientColors { get; private set; }
        public Orientation GradientOrientation { get; private set; } = Orientation.TopBottom;
        public int StrokeWidth { get; private set; }
        public Color StrokeColor { get; private set; }
        public float[] CornerRadii { get; private set; }
        public float CornerRadius { get; private set; }

        public void SetColor(Color color)
        {
            FillColor = color;
            GradientColors = null;
        }

        public void SetColors(int[] colors)
        {
            GradientColors = colors;
            FillColor = null;
        }

        public void SetOrientation(Orientation orientation) => GradientOrientation = orientation;

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }

        public void SetCornerRadii(float[] radii) => CornerRadii = radii;

        /// <summary>
        /// A negative radius is kept and CornerRadii stays set, unlike Android, which clamps the
        /// radius to 0 and drops the per-corner radii.
        /// </summary>
        public void SetCornerRadius(float radius) => CornerRadius = radius;

        public enum Orientation { TopBottom, TrBl, RightLeft, BrTl, BottomTop, BlTr, LeftRight, TlBr }
    }
}
