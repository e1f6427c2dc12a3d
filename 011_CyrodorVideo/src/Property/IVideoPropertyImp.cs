using Cyrodor.UI.Property.Interface.Implementor;

namespace Cyrodor.Video.Property
{
    /// <summary>
    /// Platform side of a VideoElement: its controls, how the video fits and the player it shows.
    /// </summary>
    public interface IVideoPropertyImp : IPropertyImplementor
    {
        bool UseDefaultControls { set; }

        VideoContentMode VideoContentMode { get; set; }

        void SetPlayer(IVideoPlayer videoPlayer);
    }
}
