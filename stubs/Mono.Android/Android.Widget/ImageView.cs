// Stand-in for Android.Widget.ImageView: holds the image set on it; nothing is drawn.
namespace Android.Widget
{
    public partial class ImageView : Android.Views.View
    {
    }
}
