using Communication;
using Communication.AppServer;
using Communication.Wellelor.Request.Parameters;
using Communication.Wellelor;
using Communication.Wellelor.TrackRequest;
using Cyrodor.Audio;
using Cyrodor.Audio.Media;
using Cyrodor.Chromecast;
using Cyrodor.Payment;
using Cyrodor.UI;
using Cyrodor.UI.Device;
using Cyrodor.UI.Injection;
using Cyrodor.UI.UserPreference;
using Cyrodor.Watermark;
using Wellelor.Core.Ads;
using Wellelor.Core.Auto;
using Wellelor.Core.Command;
using Wellelor.Core.Data.Model;
using Wellelor.Core.PlayerHelper;

namespace Wellelor.Core.Setup
{
    /// <summary>
    /// Sets up the core of the app: the device values the UI reads, every part's services, and the
    /// core services the platform code resolves.
    /// </summary>
    public static class WellelorCoreFactory
    {
        public static void Setup(IContainer container, IProductionBuild productionBuild, IAppParamsProvider appParams)
        {
            // Read by UIFactory and the views it registers, so they are set before it runs.
            DeviceUtils.InitIsTablet(appParams.IsTablet);
            DeviceUtils.InitPlatform(Cyrodor.UI.Device.Platform.Android);

            container.Register<IProductionBuild>(() => productionBuild, Scope.ApplicationSingleton);
            container.Register<IAppParamsProvider>(() => appParams, Scope.ApplicationSingleton);

            UIFactory.Setup(container);
            // The page backgrounds play their intro video through the video element.
            Cyrodor.Video.VideoFactory.Setup(container);
            CommunicationFactory.Setup(container);
            AudioFactory.Setup(container);
            ChromecastFactory.Setup(container);
            PaymentFactory.Setup(container);
            WatermarkFactory.Setup(container);

            // The server addresses come from the environment (see ServerConfig); the device values are
            // filled in once, at start, from the device services.
            container.Register<IServerConfig>(() => new ServerConfig
            {
                DeviceId = container.GetService<IDeviceId>().GetId(),
                DeviceModel = appParams.DeviceModel,
                OsVersion = appParams.OsVersion,
                SimCarrier = container.GetService<ISimInfo>().SimCarrier,
                Language = appParams.LanguageCode
            }, Scope.ApplicationSingleton);
            container.Register<IAppServerHeaders, AppServerHeaders>(Scope.ApplicationSingleton);
            container.Register<IErrorNotifier, ErrorNotifier>(Scope.ApplicationSingleton);
            container.Register<IAccount, Account>(Scope.ApplicationSingleton);
            container.Register<IWellelorSessionInitializer, WellelorSessionInitializer>(Scope.ApplicationSingleton);
            container.Register<ICommandManager, CommandManager>(Scope.ApplicationSingleton);

            // One player serves the remote controls, the lineup and the player commands.
            // The player owns the audio player it is given (IAudioPlayer is one per user).
            container.Register(() => new RemotePlayerManager(container.GetService<ITrackRequestFactory>(), container.GetService<IAudioPlayer>(),
                                                             container.GetService<IQueries>(), container.GetService<IUserPreference>()), Scope.ApplicationSingleton);
            container.Register<IRemotePlayerManager>(container.GetService<RemotePlayerManager>, Scope.ApplicationSingleton);
            container.Register<ILineupManager>(container.GetService<RemotePlayerManager>, Scope.ApplicationSingleton);
            container.Register<IPlayerCommands>(container.GetService<RemotePlayerManager>, Scope.ApplicationSingleton);
            container.Register<IPrerollAdsManager, PrerollAdsManager>(Scope.ApplicationSingleton);
            container.Register<CarManager>(Scope.ApplicationSingleton);
        }
    }
}
