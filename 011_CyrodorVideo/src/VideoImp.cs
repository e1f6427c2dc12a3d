/*
 * Android side of a video property that drives an ExoPlayer PlayerView. It switches the view's
 * built-in controls on or off, translates content modes into the view's resize modes, and attaches
 * the ExoPlayer instance held by an ExoVideoPlayer.
 */
using Com.Google.Android.Exoplayer2.UI;
using Cyrodor.UI.Property;

namespace Cyrodor.Video
{
    public class VideoImp : DisposablePropertyImp<PlayerView>, Property.IVideoPropertyImp
    {
        /// <summary>
        /// Backing field; the getter returns the last value set, even one the setter's switch does
        /// not handle.
        /// </summary>
        private VideoContentMode videoContentMode;

        public bool UseDefaultControls
        {
            set 
            {
                NativeView.UseController = value;
                // The controls are shown or hidden at once, so toggling takes effect without
                // waiting for user interaction.
                if (value) 
                {
                    NativeView.ShowController();
                }
                else 
                {
                    NativeView.HideController();
                }
            }
        }

        public VideoContentMode VideoContentMode
        {
            get => videoContentMode;
            set
            {
                videoContentMode = value;
                // A value outside the three handled cases is still stored but leaves the view's
                // current resize mode in place.
                switch (videoContentMode)
                {
                    case VideoContentMode.Fill:
                        NativeView.ResizeMode = AspectRatioFrameLayout.ResizeModeFill;
                        break;
                    case VideoContentMode.AspectFit:
                        NativeView.ResizeMode = AspectRatioFrameLayout.ResizeModeFit;
                        break;
                    case VideoContentMode.AspectFill:
                        // AspectFill maps to Zoom, which keeps the aspect ratio and fills the
                        // view, cropping the overflow.
                        NativeView.ResizeMode = AspectRatioFrameLayout.ResizeModeZoom;
                        break;
                }
            }
        }

        public void SetPlayer(IVideoPlayer videoPlayer)
        {
            // If the player is null or its native player is not an ExoVideoPlayer, the view's
            // player becomes null, detaching any player it had.
            NativeView.Player = (videoPlayer?.NativePlayer as ExoVideoPlayer)?.SimpleExoPlayer;
        }
    }
}
