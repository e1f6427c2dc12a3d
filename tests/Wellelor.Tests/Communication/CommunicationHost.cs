using System;
using System.Threading.Tasks;
using Communication;
using Communication.Segment;
using Communication.Wellelor;
using Communication.Wellelor.Model;
using Communication.Wellelor.Request.Parameters;
using Android.App;
using Android.Content;
using Android.Runtime;
using Cyrodor.UI.App;
using Cyrodor.UI.Network;
using Cyrodor.UI.Threading;
using Cyrodor.UI.UserPreference;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Utils;
using Wellelor.Android;
using Xunit;

namespace Wellelor.Tests.Communication
{
    /// <summary>
    /// For the request rules, which need a fresh server (or a short session): the server replacement on
    /// a free loopback port and a container with the UI services, CommunicationFactory and the app's
    /// classes for what the core and the platform register (server config from the environment, error
    /// notifier, build info, the app's Segment binding).
    /// </summary>
    sealed class CommunicationHost : IAsyncDisposable
    {
        static readonly object EnvironmentLock = new object();

        public WellelorBackEnd.WellelorServer Server { get; private set; }

        public SimpleContainer Container { get; private set; }

        public static async Task<CommunicationHost> StartAsync(long sessionDurationMs = 0)
        {
            var host = new CommunicationHost { Server = await WellelorBackEnd.WellelorServer.StartAsync(0, sessionDurationMs) };
            ServerConfig serverConfig;
            lock (EnvironmentLock)
            {
                Environment.SetEnvironmentVariable(ServerConfig.API_BASE_VARIABLE, host.Server.ApiBase);
                serverConfig = new ServerConfig();
            }

            var container = new SimpleContainer(new SimpleContainerOptions { AllowOverriding = true, ResolveUnregisteredConcreteTypes = true });
            // The services UIFactory.Setup registers for this part (UIFactory waits for the widget
            // layer); preferences get a file of their own, as each host is a fresh install.
            container.Register<IUIThreadQueue, UIThreadQueue>();
            container.Register<ISystemTimeProvider, DefaultSystemTimeProvider>();
            container.Register<IHttpClientFactory, HttpClientFactory>();
            container.Register<IConnectivityService, ConnectivityService>();
            var preferencesFile = "userSettings-" + Guid.NewGuid();
            container.Register<IUserPreference>(() =>
            {
                var userPreferences = new AndroidUserPreferences();
                userPreferences.SetUserPreferences(Application.Context.GetSharedPreferences(preferencesFile, FileCreationMode.Private));
                return userPreferences;
            });
            CommunicationFactory.Setup(container);
            container.Register<IServerConfig>(() => serverConfig, Scope.ApplicationSingleton);
            container.Register<IErrorNotifier, ErrorNotifier>(Scope.ApplicationSingleton);
            container.Register<IProductionBuild>(() => new ProductionBuild { IsProductionBuild = true }, Scope.ApplicationSingleton);
            container.Register<ISegmentLoggerImp>(() => new SegmentLoggerAndroid(new AndroidApplicationContext(new WellelorApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer))), Scope.ApplicationSingleton);
            host.Container = container;
            return host;
        }

        public T Get<T>() where T : class => Container.GetService<T>();

        public Task<Session> LogOnDemoAsync() => Get<ILogin>().LogOnUser("demo@example.com", "demo-password").Result();

        public async ValueTask DisposeAsync() => await Server.DisposeAsync();
    }

    /// <summary>
    /// Run alone: the hosts set the process environment, and parsers resolve through the
    /// process-wide ServiceLocator, which the last container created holds.
    /// </summary>
    [CollectionDefinition("Communication", DisableParallelization = true)]
    public class CommunicationCollection
    {
    }

    static class PromiseExtensions
    {
        /// <summary>
        /// The outcome of a promise as a task; a failure throws a PromiseFailedException with the error.
        /// </summary>
        public static async Task<T> Result<T>(this Promise<T, Error> promise)
        {
            var outcome = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            promise.OnThen += value => outcome.TrySetResult(value);
            promise.OnOtherwise += error => outcome.TrySetException(new PromiseFailedException(error));
            var done = await Task.WhenAny(outcome.Task, Task.Delay(TimeSpan.FromSeconds(20)));
            Assert.True(done == outcome.Task, "the promise was not resolved in time");
            return await outcome.Task;
        }

        public static async Task<Error> Failure<T>(this Promise<T, Error> promise)
        {
            var e = await Assert.ThrowsAsync<PromiseFailedException>(() => promise.Result());
            return e.Error;
        }
    }

    sealed class PromiseFailedException : Exception
    {
        public PromiseFailedException(Error error) : base($"{error.ErrorType}: {error.Message}") => Error = error;

        public Error Error { get; }
    }
}
