// Stand-in for ExoPlayer 2.1x PlayerView: the view a player renders into. It keeps the player it
// shows, its resize mode and whether its playback controls are enabled and showing; the controls
// show only while enabled.
namespace Com.Google.Android.Exoplayer2.UI
{
    public partial class PlayerView : global::Android.Widget.FrameLayout
    {
        bool useController = true;

        public PlayerView(global::Android.Content.Context context) : base(context) { }

        public SimpleExoPlayer Player { get; set; }

        public int ResizeMode { get; set; } = AspectRatioFrameLayout.ResizeModeFit;

        public bool IsControllerVisible { get; private set; }

        public bool UseController
        {
            get => useController;
            set
            {
                useController = value;
                if (!value)
                    IsControllerVisible = false;
            }
        }

        public void ShowController() { IsControllerVisible = useController; }

        public void HideController() { IsControllerVisible = false; }
    }
}
