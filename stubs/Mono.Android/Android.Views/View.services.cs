// Stand-in for Android.Views.View (the services layer's part: focus and the window token the
// keyboard code uses, scale/rotation and the property animator).
namespace Android.Views
{
    public partial class View
    {
        static readonly Android.OS.Binder windowToken = new Android.OS.Binder();

        public bool IsFocused { get; private set; }

        public Android.OS.IBinder WindowToken => windowToken;

        public float ScaleX { get; set; } = 1f;

        public float ScaleY { get; set; } = 1f;

        public float Rotation { get; set; }

        public ViewPropertyAnimator Animate() => animator ??= new ViewPropertyAnimator(this);

        ViewPropertyAnimator animator;

        public bool RequestFocus()
        {
            IsFocused = true;
            return true;
        }

        public void ClearFocus()
        {
            IsFocused = false;
        }
    }
}
