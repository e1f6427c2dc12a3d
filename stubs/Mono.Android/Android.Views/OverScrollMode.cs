// Stand-in for Android.Views.OverScrollMode.
namespace Android.Views
{
    public enum OverScrollMode { Always = 0, IfContentScrolls = 1, Never = 2 }
}
