// Stand-in for Android.Animation.StateListAnimator (the widget layer's part: the type only).
namespace Android.Animation
{
    public partial class StateListAnimator : Java.Lang.Object
    {
    }
}
