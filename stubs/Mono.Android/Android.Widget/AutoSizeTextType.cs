// Stand-in for Android.Widget.AutoSizeTextType.
namespace Android.Widget
{
    public enum AutoSizeTextType { None = 0, Uniform = 1 }
}
