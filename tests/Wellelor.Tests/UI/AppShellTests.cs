using System;
using System.Collections.Generic;
using Android.Runtime;
using Cyrodor.UI.App;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Utils;
using Cyrodor.UI.ViewModel;
using Xunit;

namespace Wellelor.Tests.UI
{
    [Collection("UI")]
    public class AppShellTests
    {
        class App : CyrodorApplication
        {
            public App() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
            public List<string> Hooks { get; } = new List<string>();
            public override Model CreateViewModel(string key, Type viewModelType) => null;
            protected override void OnEnterBackground() => Hooks.Add("background");
            protected override void OnEnterForeground() => Hooks.Add("foreground");
        }

        [Fact]
        public void CurrentActivityReachesTheActivityServiceAndLeavingItSendsTheAppToTheBackground()
        {
            var container = new SimpleContainer();
            container.Register<IActivityService, ActivityService>();
            container.Register<IActivityMonitor, ActivityMonitor>();
            container.Register<IAppBackgroundManager, AppBackgroundManager>();
            var app = new App();
            var activity = new Wellelor.Android.MainActivity();
            var changes = new List<bool>();
            container.GetService<IAppBackgroundManager>().IsInBackgroundChanged += (s, inBackground) => changes.Add(inBackground);

            app.SetCurrentActivity(activity);
            Assert.Same(activity, container.GetService<IActivityService>().Activity);
            app.RemoveCurrentActivity(new Wellelor.Android.MainActivity());
            app.CheckForBackgroundApplication();
            app.RemoveCurrentActivity(activity);
            app.CheckForBackgroundApplication();
            app.SetCurrentActivity(activity);
            app.CheckForBackgroundApplication();

            Assert.Equal(new[] { "background", "foreground" }, app.Hooks);
            Assert.Equal(new[] { true, false }, changes);
        }
    }
}
