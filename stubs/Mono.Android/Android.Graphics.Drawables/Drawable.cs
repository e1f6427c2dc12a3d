// Stand-in for Android.Graphics.Drawables.Drawable: bounds only; nothing is drawn.
namespace Android.Graphics.Drawables
{
    public abstract partial class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; private set; } = new Rect();
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;

        public void SetBounds(int left, int top, int right, int bottom) => Bounds = new Rect(left, top, right, bottom);

        /// <summary>
        /// Draws nothing here, whereas in Android this method is abstract.
        /// </summary>
        public virtual void Draw(Canvas canvas) { }
    }
}
