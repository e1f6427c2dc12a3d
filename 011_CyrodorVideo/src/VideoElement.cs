using Cyrodor.UI.Factory;
using Cyrodor.UI.Widget;
using Cyrodor.Video.Property;

namespace Cyrodor.Video
{
    /// <summary>
    /// Shows the video of the player set on it; controls and fit forward to the platform
    /// implementor made in the constructor.
    /// </summary>
    public class VideoElement : UIElement
    {
        private IVideoPropertyImp videoImp;

        public VideoElement() :
            base()
        {
            this.videoImp = PropertyImplementorFactory.Instance.MakeProperty<IVideoPropertyImp>(this);
        }

        public bool UseDefaultControls
        {
            set => this.videoImp.UseDefaultControls = value;
        }

        public VideoContentMode VideoContentMode
        {
            get => this.videoImp.VideoContentMode;
            set => this.videoImp.VideoContentMode = value;
        }

        public void SetPlayer(IVideoPlayer videoPlayer)
        {
            this.videoImp.SetPlayer(videoPlayer);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.videoImp?.Dispose();
                this.videoImp = null;
            }

            base.Dispose(disposing);
        }
    }
}
