/*
 * Registers the communication layer's loggers, session handling, queries, request tracking and
 * parsing in the dependency container. Every Register call passes Scope.Singleton, so each service
 * resolves to one shared instance. Setup must run before any of these interfaces are resolved.
 */
using Communication.AppServer;
using Communication.ErrorLogger;
using Communication.Wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request;
using Communication.Wellelor.TrackRequest;
using Communication.Segment;
using Communication.Service;
using Cyrodor.UI.Injection;

namespace Communication
{
  public static class CommunicationFactory
  {
    public static void Setup(IContainer container)
    {
      container.Register<IPhoenixLogger, PhoenixLogger>(Scope.Singleton);
      container.Register<ISegmentLogger, SegmentLogger>(Scope.Singleton);
      container.Register<SegmentUserMonitor>(Scope.Singleton);
      container.Register<IWellelorCommunicator, WellelorCommunicator>(Scope.Singleton);
      container.Register<INetworkTestsSettings, NetworkTestsSettings>(Scope.Singleton);

      container.Register<IAppServerFactory, AppServerFactory>(Scope.Singleton);

      // Resolves ILogin and casts it with as, so IRequestManager is the same SessionManager
      // singleton. The cast yields null if that instance does not implement the interface. The
      // lambda looks up ILogin when it runs, not when it is registered.
      container.Register(() => container.GetService<ILogin>() as IRequestManager, Scope.Singleton);
      container.Register(() => container.GetService<ILogin>() as IGetSession, Scope.Singleton);
      // This one SessionManager backs ILogin and, through the cast lambdas around it,
      // IRequestManager, IGetSession, ISessionProvider and IProfile.
      container.Register<ILogin, SessionManager>(Scope.Singleton);
      container.Register(() => container.GetService<ILogin>() as ISessionProvider, Scope.Singleton);
      container.Register(() => container.GetService<ILogin>() as IProfile, Scope.Singleton);
      container.Register<ILogQuery, LogQuery>(Scope.Singleton);
      container.Register<IQueries, QueryMaker>(Scope.Singleton);
      container.Register<ICommunicationChannelFilterQuery, CommunicationChannelFilterQuery>(Scope.Singleton);
      container.Register<ICommunicationMixQuery, CommunicationMixQuery>(Scope.Singleton);
      container.Register<ISessionErrorManager, SessionErrorManager>(Scope.Singleton);
      container.Register<ITrackRequestFactory, TrackRequestFactory>(Scope.Singleton);
      container.AddDynamicRegistration<BaseRequest>();
      // The parser factory is handed the container itself rather than a fixed set of parsers.
      container.Register<IParserFactory>(() => new SimpleParserFactory(container), Scope.Singleton);

      container.Register<IAdvertisingInfo, AdvertisingInfo>(Scope.Singleton);
    }
  }
}
