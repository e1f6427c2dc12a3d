using Android.App;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.App;
using Cyrodor.UI.Device;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Utils;
using Wellelor.Android.Ads;
using Wellelor.Android.Behaviour;
using Wellelor.Android.Legacy;
using Wellelor.Android.utilities;
using Wellelor.Android.viewcomponents;
using Wellelor.Core.Ads;
using Wellelor.Core.Legacy.Component;
using Wellelor.Core.Page;
using Wellelor.Core.Page.Behaviour;
using Wellelor.Core.Page.Component;
using Wellelor.Tests.UI.Widgets;

namespace Wellelor.Tests.App.Jobs
{
    /// <summary>
    /// A container joined as WellelorApplication.OnCreate joins it. OnCreate and
    /// WellelorAndroidFactorySetup don't compile yet, so this makes the toolkit registrations the
    /// widget tests use (and the two UIFactory lines the background manager needs), then the lines of WellelorAndroidFactorySetup.Register and
    /// LegacyFactorySetup.Setup that these jobs reach, then sets the current activity.
    /// </summary>
    internal static class AppJobHost
    {
        private static SimpleContainer container;

        public static Activity Activity { get; private set; }

        public static IContainer Start()
        {
            if (container == null)
            {
                DeviceUtils.InitIsTablet(false);
                container = new SimpleContainer(new SimpleContainerOptions { AllowOverriding = true, ResolveUnregisteredConcreteTypes = true });
                var context = new AndroidApplicationContext(Libs.LibsHost.Application);
                container.Register<AndroidApplicationContext>(() => context);
                ComponentImplementorFactory.Instance = new ComponentImplementorFactoryImp(container);
                WidgetBindings.Register(container);
                container.Register<Cyrodor.UI.Monitor.IActivityMonitor, Cyrodor.UI.Monitor.ActivityMonitor>();
                container.Register<IAppBackgroundManager, AppBackgroundManager>();
                LegacyFactorySetup.Setup(container);

                // WellelorAndroidFactorySetup.Register, the lines these jobs reach.
                container.Register<IBackgroundManager, AndroidBackgroundManager>(Scope.ApplicationSingleton);
                container.Register<IAdsConsentManager, AdsConsentManagerAndroid>(Scope.ApplicationSingleton);
                container.Register<ICyrodorTimerPicker, CyrodorTimerPicker>(Scope.PageSingleton);
                container.Register<Cyrodor.UI.Widget.IArrowSelector, PageIndicatorArrow>(Scope.PageSingleton);
                container.Register<ICollectionHeaderSynchronizedScrollingBehaviorImpl, CollectionHeaderSynchronizedScrollingBehaviorImpl>(Scope.PageSingleton);
                container.Register<ISectionItemPropertyImp, SectionItemImp>(Scope.PageSingleton);
                container.Register<IBannerAdPropertyImp, BannerAdAndroid>(Scope.PageSingleton);
                container.Register<IInterstitialAdsNative, InterstitialAdAndroid>(Scope.ApplicationSingleton);
                ComponentImplementorFactory.Instance.AddComponent(typeof(SectionItemElement),
                    info => new SectionItemAndroid(container.GetService<AndroidApplicationContext>()));
                ComponentImplementorFactory.Instance.AddComponent(typeof(SectionChannelItemElement),
                    info => new SectionChannelItemAndroid(container.GetService<AndroidApplicationContext>()));
                ComponentImplementorFactory.Instance.AddComponent(typeof(SectionTitleElement),
                    info => new SectionTitleAndroid(container.GetService<AndroidApplicationContext>()));

                Activity = new Activity();
                container.GetService<IActivityService>().Activity = Activity;
            }
            ServiceLocator.SetContainer(container);
            return container;
        }
    }
}
