// Stand-in for Android.Util.StateSet (the widget layer's part: the wildcard state set).
namespace Android.Util
{
    public partial class StateSet : Java.Lang.Object
    {
        public static int[] WildCard { get; } = new int[0];
    }
}
