// Stand-in for Android.Views.MotionEvent: an action and a point (pixels, relative to the view).
namespace Android.Views
{
    public sealed partial class MotionEvent : Java.Lang.Object
    {
        private float x;
        private float y;

        public MotionEventActions Action { get; private set; }
        public MotionEventActions ActionMasked => Action;
        /// <summary>
        /// RawX and RawY give the view-relative point here, unlike Android, where they are
        /// screen-based.
        /// </summary>
        public float RawX => x;
        public float RawY => y;

        public float GetX() => x;
        public float GetY() => y;

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent { Action = action, x = x, y = y };
        }
    }
}
