/*
 * Configures the Android app's dependency container and component factory at startup. Setup runs
 * its steps in a fixed order. It installs the component factory, sets the string culture from the
 * device language, runs the core and legacy setups, adds the Android registrations, then applies
 * default styles. The Android registrations map service interfaces to Android implementations with
 * application or page scope. They also map UI element types to factories that build native views
 * from the container's AndroidApplicationContext.
 */
#region Usings

using System.Globalization;
using Android.App;
using Android.Content.Res;
using AndroidX.ConstraintLayout.Widget;
using Communication.Wellelor;
using Wellelor.Android.Behaviour;
using Wellelor.Android.Ads;
using Wellelor.Android.Facebook;
using Wellelor.Android.MarketingCloud;
using Wellelor.Android.MediaSessionCyrodor;
using Wellelor.Android.utilities;
using Wellelor.Android.viewcomponents;
using Wellelor.Android.Legacy;
using Wellelor.Core.Ads;
using Wellelor.Core.Auto;
using Wellelor.Core.Base.Http.data.adapter.piano;
using Wellelor.Core.Cast;
using Wellelor.Core.Constant.UI;
using Wellelor.Core.Legacy.Component;
using Wellelor.Core.Page;
using Wellelor.Core.Page.Component;
using Wellelor.Core.Page.Behaviour;
using Wellelor.Core.Page.View.OnboardingPageViews;
using Wellelor.Core.Resources;
using Wellelor.Core.Service;
using Wellelor.Core.Setup;
using Wellelor.Core.utilities;
using Cyrodor.IMA.Android.Ads;
using Cyrodor.UI.App;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget;

#endregion

namespace Wellelor.Android
{
    public static class WellelorAndroidFactorySetup
    {
        public static void Setup(
            IContainer container, 
            IProductionBuild productionBuild, 
            IAppParamsProvider appParams)
        {
            // Must be assigned before Register, which adds component factories through
            // ComponentImplementorFactory.Instance.
            ComponentImplementorFactory.Instance = new ComponentImplementorFactoryImp(container);

            // The culture is set before any other setup step in this sequence runs.
            InitCulture();

            WellelorCoreFactory.Setup(container, productionBuild, appParams);
            Wellelor.Android.Legacy.LegacyFactorySetup.Setup(container);
            Register(container);

            // Styles are applied last, after all registrations are in place.
            DefaultStyles.Apply();
        }

        private static void InitCulture()
        {
            try
            {
                // Uses only the device locale's language code, e.g. "de" for a German-Austria
                // locale, so Strings.Culture is a neutral culture without a region.
                Strings.Culture = new CultureInfo(global::Android.App.Application.Context.Resources.Configuration.Locale.Language);
            }
            catch (CultureNotFoundException)
            {
                // A language code .NET does not recognize falls back to English.
                Strings.Culture = new CultureInfo("en");
            }
        }

        /// <summary>
        /// Register all android services
        /// </summary>
        /// <param name="container"></param>
        private static void Register(IContainer container)
        {
            // register all Android Services // classes with device dependency
            container.Register<IImaManager, ImaManagerAndroid>(Scope.ApplicationSingleton);
            // Device-dependent services, each registered with application scope.
            container.Register<IFacebookManager, AndroidFacebookManager>(Scope.ApplicationSingleton);
            container.Register<Wellelor.Core.Page.IBackgroundManager, utilities.AndroidBackgroundManager>(Scope.ApplicationSingleton);
            container.Register<IAppIdentifier, AppIdentifierAndroid>(Scope.ApplicationSingleton);
            container.Register<IMarketingCloudUtils, MarketingCloudUtilsAndroid>(Scope.ApplicationSingleton);
            container.Register<IAutoHelper, AutoHelper>(Scope.ApplicationSingleton);
            container.Register<ILocalNetworkAvailability, LocalNetworkAvailability>(Scope.ApplicationSingleton);
            container.Register<IAdsConsentManager, AdsConsentManagerAndroid>(Scope.ApplicationSingleton);
            
            // UI-related helpers are registered with page scope; the media session services are
            // registered with application scope.
            container.Register<ICyrodorTimerPicker, CyrodorTimerPicker>(Scope.PageSingleton);
            container.Register<IArrowSelector, PageIndicatorArrow>(Scope.PageSingleton);
            container.Register<ICollectionHeaderSynchronizedScrollingBehaviorImpl, CollectionHeaderSynchronizedScrollingBehaviorImpl>(Scope.PageSingleton);
            container.Register<IMediaSessionManager, MediaSessionManager>(Scope.ApplicationSingleton);
            container.Register<IMediaSessionUpdater, MediaSessionUpdater>(Scope.ApplicationSingleton);

            // The info argument is ignored; each call builds a new PlayerLayout from the
            // container's AndroidApplicationContext.
            ComponentImplementorFactory.Instance.AddComponent(typeof(PlayerLayerForegroundWindow),
                info => new PlayerLayout(container.GetService<AndroidApplicationContext>()));

            // Layout debug helper
            container.Register<ILayoutDebugHelper, LayoutDebugHelperImpl>();

            container.Register<ISectionItemPropertyImp, SectionItemImp>(Scope.PageSingleton);
            container.Register<IBannerAdPropertyImp, BannerAdAndroid>(Scope.PageSingleton);
            container.Register<IInterstitialAdsNative, InterstitialAdAndroid>(Scope.ApplicationSingleton);
            // ISegmentLoggerImp is registered twice: first as a type mapping with application
            // scope, then with a page-scoped factory that passes AndroidApplicationContext.
            container.Register<Communication.Segment.ISegmentLoggerImp, SegmentLoggerAndroid>(Scope.ApplicationSingleton);
            container.Register<Communication.Segment.ISegmentLoggerImp>(() => new SegmentLoggerAndroid(container.GetService<AndroidApplicationContext>()), Scope.PageSingleton);

            // Each section element type maps to its own Android view, built with the application
            // context on every call.
            ComponentImplementorFactory.Instance.AddComponent(typeof(SectionItemElement),
                info => new SectionItemAndroid(container.GetService<AndroidApplicationContext>()));

            ComponentImplementorFactory.Instance.AddComponent(typeof(SectionChannelItemElement),
                info => new SectionChannelItemAndroid(container.GetService<AndroidApplicationContext>()));


            ComponentImplementorFactory.Instance.AddComponent(typeof(SectionTitleElement),
                info => new SectionTitleAndroid(container.GetService<AndroidApplicationContext>()));


            // Both onboarding view types get a plain ConstraintLayout as their native container.
            ComponentImplementorFactory.Instance.AddComponent(typeof(BaseSlideshowOnboardingView),
                info => new ConstraintLayout(container.GetService<AndroidApplicationContext>()));
            
            ComponentImplementorFactory.Instance.AddComponent(typeof(BaseFilterOnboardingView),
                info => new ConstraintLayout(container.GetService<AndroidApplicationContext>()));

            // Page-scoped registrations for transaction cleaning and QR code scanning.
            container.Register<ITransactionCleaner, EmptyTransactionCleaner>(Scope.PageSingleton);
            container.Register<Cyrodor.QRScanner.IQRCodeScannerBehavior, Cyrodor.QRScanner.QRCodeScannerBehaviorAndroid>(Scope.PageSingleton);
        }
    }
}
