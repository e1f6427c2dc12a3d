// Stand-in for Android.Views.KeyEventActions.
namespace Android.Views
{
    public enum KeyEventActions { Down = 0, Up = 1 }
}
