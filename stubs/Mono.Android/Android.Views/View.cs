// Stand-in for Android.Views.View: holds the state code sets on it; nothing is drawn.
namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
    }
}
