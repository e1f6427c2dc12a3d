// Stand-in for Android.Views.MeasureSpecMode.
namespace Android.Views
{
    public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = unchecked((int)0x80000000) }
}
