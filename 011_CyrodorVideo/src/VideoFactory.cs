using Com.Google.Android.Exoplayer2.UI;
using Cyrodor.UI.App;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Injection;
using Cyrodor.Video.Property;

namespace Cyrodor.Video
{
    /// <summary>
    /// Adds the video element to the toolkit: its native view (a PlayerView on the application
    /// context) and its property implementor. Call after ComponentImplementorFactory.Instance is set.
    /// </summary>
    public static class VideoFactory
    {
        public static void Setup(IContainer container)
        {
            ComponentImplementorFactory.Instance.ReplaceComponent(typeof(VideoElement), info => new PlayerView(container.GetService<AndroidApplicationContext>()));
            PropertyImplementorFactory.Instance.AddProperty<IVideoPropertyImp>(typeof(VideoElement), () => new VideoImp());
        }
    }
}
