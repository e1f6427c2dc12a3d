// Stand-in for Android.Graphics.BlendModeColorFilter: a colour blended with a mode.
namespace Android.Graphics
{
    public partial class BlendModeColorFilter : ColorFilter
    {
        public BlendModeColorFilter(Color color, BlendMode mode) { Color = color; Mode = mode; }

        public Color Color { get; }
        public BlendMode Mode { get; }
    }
}
