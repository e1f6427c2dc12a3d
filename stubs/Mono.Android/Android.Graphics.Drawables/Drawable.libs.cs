// Stand-in for Android.Graphics.Drawables.Drawable (part used by the libraries 004-012): its tint.
namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable
    {
        public int? Tint { get; private set; }

        public virtual void SetTint(int tintColor) => Tint = tintColor;
    }
}
