// Stand-in for ExoPlayer 2.1x AspectRatioFrameLayout: its resize modes (how the video fits the view).
namespace Com.Google.Android.Exoplayer2.UI
{
    public partial class AspectRatioFrameLayout : global::Android.Widget.FrameLayout
    {
        public const int ResizeModeFit = 0;
        public const int ResizeModeFill = 3;
        public const int ResizeModeZoom = 4;

        public AspectRatioFrameLayout(global::Android.Content.Context context) : base(context) { }
    }
}
