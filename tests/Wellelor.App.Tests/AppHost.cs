using System;
using Android.App;
using AndroidHost;
using Cyrodor.UI.Injection;
using Wellelor.Android;

// The app keeps process-wide state (ServiceLocator, DeviceUtils, the UI looper): tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Wellelor.Tests.App
{
    /// <summary>
    /// The app started once for this test process as the launcher starts it (AutoHost.Start: the
    /// application's OnCreate on the main thread, then AutoHost.Launch: the launcher screen created
    /// and resumed), against the server replacement on loopback.
    /// </summary>
    internal static class AppHost
    {
        private static readonly Lazy<AutoHost> host = new Lazy<AutoHost>(() =>
        {
            Server = WellelorBackEnd.WellelorServer.Start();
            Environment.SetEnvironmentVariable("WELLELOR_API_BASE", Server.ApiBase);
            var started = AutoHost.Start();
            started.Launch();
            return started;
        });

        public static WellelorBackEnd.WellelorServer Server { get; private set; }

        public static Activity Activity => Host.Activity;

        public static AutoHost Host => host.Value;

        public static WellelorApplication Application => Host.Application;

        public static IContainer Container => Host.Application.Container;

        public static T Get<T>() where T : class => Container.GetService<T>();

        /// <summary>The value a promise resolves with, as a task; a failure throws with the error.</summary>
        public static System.Threading.Tasks.Task<T> Result<T>(this Cyrodor.UI.Utils.Promise<T, Communication.Wellelor.Model.Error> promise)
        {
            var outcome = new System.Threading.Tasks.TaskCompletionSource<T>(System.Threading.Tasks.TaskCreationOptions.RunContinuationsAsynchronously);
            promise.OnThen += value => outcome.TrySetResult(value);
            promise.OnOtherwise += error => outcome.TrySetException(new InvalidOperationException(error.ErrorType + ": " + error.Message));
            return outcome.Task.WaitAsync(TimeSpan.FromSeconds(20));
        }
    }
}
