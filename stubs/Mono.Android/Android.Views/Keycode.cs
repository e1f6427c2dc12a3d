// Stand-in for Android.Views.Keycode.
namespace Android.Views
{
    public enum Keycode { Enter = 66, Back = 4 }
}
