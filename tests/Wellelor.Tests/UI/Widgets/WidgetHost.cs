using System.Threading;
using Android.App;
using Cyrodor.UI;
using Cyrodor.UI.App;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;
using Xunit;

namespace Wellelor.Tests.UI.Widgets
{
    /// <summary>
    /// Starts the toolkit as WellelorApplication.OnCreate does: one container with the application
    /// context, ComponentImplementorFactoryImp, UIFactory.Setup's bindings, and a current activity.
    /// </summary>
    internal static class WidgetHost
    {
        private static SimpleContainer container;

        public static Activity Activity { get; private set; }

        public static IContainer Container => container;

        public static void Start()
        {
            if (container == null)
            {
                container = new SimpleContainer(new SimpleContainerOptions { AllowOverriding = true, ResolveUnregisteredConcreteTypes = true });
                var application = new HostApplication(System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                container.Register<AndroidApplicationContext>(() => new AndroidApplicationContext(application));
                ComponentImplementorFactory.Instance = new ComponentImplementorFactoryImp(container);
                // WellelorCoreFactory.Setup sets the device kind and platform before UIFactory.Setup.
                Cyrodor.UI.Device.DeviceUtils.InitIsTablet(false);
                Cyrodor.UI.Device.DeviceUtils.InitPlatform(Cyrodor.UI.Device.Platform.Android);
                UIFactory.Setup(container);
                Activity = new Activity();
                // As the app's activities do on resume.
                application.SetCurrentActivity(Activity);
            }
            // Other tests build their own containers; hand this one back to the service locator.
            ServiceLocator.SetContainer(container);
        }

        /// <summary>Waits until everything posted to the UI queue so far has run.</summary>
        public static void DrainUi()
        {
            var done = new ManualResetEventSlim();
            ServiceLocator.GetService<IUIThreadQueue>().Post(done.Set);
            Assert.True(done.Wait(5000));
        }

        private sealed class HostApplication : CyrodorApplication
        {
            public HostApplication(System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public override Cyrodor.UI.ViewModel.Model CreateViewModel(string key, System.Type viewModelType) => null;
        }
    }
}
