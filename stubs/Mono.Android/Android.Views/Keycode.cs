// Stand-in for Android.Views.Keycode.
namespace Android.Views
{
    public enum Keycode { Enter = 66, Back = 4, Headsethook = 79, MediaPlayPause = 85, MediaStop = 86, MediaNext = 87, MediaPrevious = 88, MediaPlay = 126, MediaPause = 127 }
}
