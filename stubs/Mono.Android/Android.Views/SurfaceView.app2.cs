// Stand-in for Android.Views.SurfaceView: a view with its own drawing surface.
namespace Android.Views
{
    public partial class SurfaceView : View
    {
        public SurfaceView(Android.Content.Context context) : base(context) { }
    }
}
