using Android.App;
using AndroidX.ConstraintLayout.Widget;
using Cyrodor.UI.App;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Injection;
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
    /// The app's container as WellelorApplication.OnCreate joins it: the toolkit (WidgetHost, through
    /// UIFactory.Setup) and, since OnCreate and WellelorAndroidFactorySetup don't compile yet, the
    /// lines of WellelorAndroidFactorySetup.Register and LegacyFactorySetup.Setup these jobs reach.
    /// </summary>
    internal static class AppJobHost
    {
        public static Activity Activity => WidgetHost.Activity;

        public static IContainer Start()
        {
            WidgetHost.Start();
            return WidgetHost.Container;
        }

        public static void Register(IContainer container)
        {
            LegacyFactorySetup.Setup(container);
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
        }
    }
}
