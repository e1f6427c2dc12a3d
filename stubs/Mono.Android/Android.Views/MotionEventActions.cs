// Stand-in for Android.Views.MotionEventActions.
namespace Android.Views
{
    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4 }
}
