/*
 * Android application entry point that builds the dependency container at startup. It registers
 * the app context and device and build parameters, then starts analytics, the media notification
 * channel and marketing-cloud services in that order, and hands the container to AppCreator last.
 * Configuration changes are watched for car UI mode, which opens or closes an in-car session flag
 * with matching analytics events. Locale or font-scale changes restart the app. Memory-trim
 * callbacks at severe levels flush the image memory cache and force a full garbage collection. The
 * segment logger is looked up lazily through the service locator.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Renderscripts;
using Android.Runtime;
using Android.Util;
using AndroidX.Media.Session;
using AndroidX.Annotations;
using AndroidX.Media;
using Com.Facebook;
using Com.Facebook.Appevents;
using Communication.Wellelor;
using Communication.Segment;
using Communication.Segment.SegmentLogs;
using Java.Interop;
using Java.Lang;
using FFImageLoading;
using Wellelor.Android.MarketingCloud;
using Wellelor.Android.MediaService;
using Wellelor.Core.Command;
using Wellelor.Core.Constant.UI;
using Wellelor.Core.Data.Model;
using Wellelor.Core.Resources;
using Wellelor.Core.Setup;
using Cyrodor.Audio;
using Cyrodor.UI.App;
using Cyrodor.UI.Dialog;
using Cyrodor.UI.Injection;
using Cyrodor.UI.Logging;
using Cyrodor.UI.Threading;
using Cyrodor.UI.Utils;
using Cyrodor.UI.ViewModel;
using Cyrodor.Chromecast;
using Java.Util;
using Boolean = System.Boolean;
using Exception = System.Exception;
using String = System.String;
using Task = System.Threading.Tasks.Task;

namespace Wellelor.Android
{
    [Application(Icon = "@mipmap/ic_launcher", RoundIcon = "@mipmap/ic_launcher_r", Logo = "@drawable/wellelor_logo", LargeHeap = true)]
    public class WellelorApplication : CyrodorApplication, Thread.IUncaughtExceptionHandler
    {
        public SimpleContainer Container { get; private set; }
        /// <summary>
        /// Gates installing the uncaught-exception handlers in OnCreate; it is readonly and the
        /// constructor does not assign it, so it holds the bool default false.
        /// </summary>
        private readonly bool CATCH_UNCAUGHT_EXCEPTIONS;
        /// <summary>
        /// Baseline font scale, seeded in OnCreate and compared with each new configuration to
        /// detect a font-size change.
        /// </summary>
        private double currentFontScale;
        /// <summary>
        /// Lets start and end car-session events fire once per transition rather than on every
        /// configuration change.
        /// </summary>
        private bool isInAndroidAutoMode = false;
        /// <summary>
        /// Cached instance from the first successful GetRenderScript call; stays null while
        /// creation keeps throwing.
        /// </summary>
        private RenderScript renderScript;
        private string DeviceLocaleCountry => Resources.Configuration.Locale.Country;
        private string DeviceLocaleLanguage => Resources.Configuration.Locale.Language;
        private ISegmentLogger segmentLogger;

        /// <summary>
        /// Resolved on first access and cached; with ??= a null lookup result is retried on the
        /// next access.
        /// </summary>
        private ISegmentLogger SegmentLogger => segmentLogger ??= ServiceLocator.GetService<ISegmentLogger>();
        
        public WellelorApplication(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        
        /// <summary>
        /// Always throws InvalidOperationException, so any caller reaching this override fails at
        /// once.
        /// </summary>
        public override Cyrodor.UI.ViewModel.Model CreateViewModel(string key, Type viewModelType)
        {
            throw new InvalidOperationException("CreateViewModel on WellelorApplication should never be called. Investigate and Fix.");
        }

        private static bool CheckIntentCodeUniqueness()
        {
            // Enum members may share a value, so fewer distinct values than members means two
            // request codes collide; for example, values {1,2,2} give 2 distinct against 3 and
            // return false.
            var list = System.Enum.GetValues(typeof(Cyrodor.UI.Constants.IntentRequestCode)).Cast<int>().ToList();
            var isUnique = list.Distinct().Count() == list.Count();
            return isUnique;
        }

        private void ClearCacheMemory()
        {
            ImageService.Instance.InvalidateMemoryCache();
            // Forced full collection right after invalidating the image cache, so the released
            // memory is reclaimed now rather than at a later scheduled collection.
            GC.Collect(GC.MaxGeneration, GCCollectionMode.Forced);
        }

        private IAppParamsProvider CreateAppParamsProvider()
        {
            // Read once so OsType and Platform below always agree.
            bool isTablet = IsTablet();

            var provider = new AppParamsProvider
            {
                IsTablet = isTablet,
                ApplicationVersion = GetAppVersion(),
                DeviceLocaleLanguage = DeviceLocaleLanguage,
                DeviceLocaleCountry = DeviceLocaleCountry,
                DeviceManufacturer = Build.Manufacturer,
                DeviceModel = Build.Model,
                DeviceModelLong = Build.Manufacturer + "-" + Build.Model,
                LanguageCode = Strings.LanguageCode,
                OsVersion = Build.VERSION.Release,
                OsType = isTablet ? "Android_Tablet" : "Android",
                OsName = "Android",
                Platform = isTablet ? PlatformType.AndroidTablet : PlatformType.Android,
                AppBrand = AppBrand.Music,
                ClientApp = "MUSIC_MOBILE",
                Product = "MUSIC"
            };

            // The brand and the Nexus 9 patch flag are set as side effects of building the
            // provider, so they take effect before the factory setup that receives it in OnCreate;
            // the model check is an exact string match.
            AppInformation.SetBrand(provider.AppBrand);
            DimensionsPatches.InitIsNexus9(provider.DeviceModel == "Nexus 9");
            
            return provider;
        }

        private bool IsTablet()
        {
            // Android picks the is_tablet resource value by resource qualifiers, so the answer
            // follows the device's current configuration.
            var result = Resources.GetBoolean(Resource.Boolean.is_tablet);
            return result;
        }

        /// <summary>
        /// Entry is tested with HasFlag on the car type bits, while exit needs the masked type to
        /// equal normal. A switch to any other non-normal type therefore keeps the session open.
        /// </summary>
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            // Android Auto Session
            if (!isInAndroidAutoMode && newConfig.UiMode.HasFlag(UiMode.TypeCar))
            {
                isInAndroidAutoMode = true;
                LogCarSessionStarted();
            } 
            else if (isInAndroidAutoMode && (newConfig.UiMode & UiMode.TypeMask) == UiMode.TypeNormal)
            {
                isInAndroidAutoMode = false;
                SegmentUtils.TrackIfAnalyticsDataIsValid(SegmentLogger, new LogCarSessionEnded());
            }

            // Base handling runs before the restart decision, after the car-session bookkeeping.
            base.OnConfigurationChanged(newConfig);

            // if the locale is updated restart the app to refresh label
            bool isLocaleDifferentFromSavedOne = !Strings.Culture.Name.Equals(newConfig.Locale.Language, StringComparison.InvariantCultureIgnoreCase);
            
            // if the device font size changes restart the app to apply new style
            bool isDeviceFontSizeUpdated = System.Math.Abs(currentFontScale - newConfig.FontScale) >= 0.001;
            // Stored before the decision so the new scale becomes the baseline. The 0.001
            // tolerance ignores float noise; going from 1.0 to 1.15 differs by 0.15 and restarts.
            currentFontScale = newConfig.FontScale;

            // The locale test compares the full culture name with the bare language code. A
            // culture "fr" matches language "fr", but "fr-CA" never equals "fr" and triggers a
            // restart on every configuration change.
            if (isLocaleDifferentFromSavedOne || isDeviceFontSizeUpdated)
            {
               ServiceLocator.GetService<ICommandManager>().RestartApp();
            }
        }

        public override void OnCreate()
        {
            base.OnCreate();
            Com.Facebook.Appevents.AppEventsLogger.ActivateApp(this);
            var containerOptions = new SimpleContainerOptions
            {
                AllowOverriding = true,
                ResolveUnregisteredConcreteTypes = true
            };
            Container = new SimpleContainer(containerOptions);
            
            var productionBuildInfo = new ProductionBuild { IsProductionBuild = true };

            // Application context
            Container.Register<AndroidApplicationContext>(() => new AndroidApplicationContext(this));

            // SegmentLogger is first read on the next line, after setup, so its lazy lookup
            // happens once the factory registrations exist.
            WellelorAndroidFactorySetup.Setup(Container, productionBuildInfo, CreateAppParamsProvider());
            SegmentLogger.Initialize();

            if (CATCH_UNCAUGHT_EXCEPTIONS)
            {
                AndroidEnvironment.UnhandledExceptionRaiser += UnhandledExceptionHandler;
                // Routes Java threads that die with an uncaught throwable to this instance,
                // through the IUncaughtExceptionHandler it implements.
                Thread.DefaultUncaughtExceptionHandler = this;
            }
            // Seeds the font-scale baseline so the first configuration change compares against the
            // launch value.
            currentFontScale = Resources.Configuration.FontScale;

            var notificationManager = (NotificationManager)ApplicationContext.GetSystemService(NotificationService);
            
            // Notification channels exist from API 26, so the channel is created only on those
            // versions.
            if ((int) Build.VERSION.SdkInt >= 26)
            {
                MediaNotificationManager.CreateNotificationChannel(notificationManager);
            }

            
            MarketingCloudManagerAndroid.Initialize(this, SegmentLogger, ServiceLocator.GetService<IAccount>());

            // Logging Android Auto Session
            if (Resources.Configuration.UiMode.HasFlag(UiMode.TypeCar))
            {
                // Covers launching while already in car mode, where no configuration change
                // reports the transition.
                isInAndroidAutoMode = true;
                LogCarSessionStarted();
            }

            AppCreator.Init(Container);
        }

        /// <summary>
        /// async void means callers do not wait for it. The start event is tracked only when
        /// session initialisation returns OK; a non-OK result logs nothing, but the flag stays set.
        /// </summary>
        private async void LogCarSessionStarted()
        {
            var result = await ServiceLocator.GetService<IWellelorSessionInitializer>().InitWellelorSession();

            if (result.Result == InitSessionResult.ResultType.OK)
            {
                SegmentUtils.TrackIfAnalyticsDataIsValid(SegmentLogger, new LogCarSessionStarted());    
            } 
        }

        [Obsolete]
        public RenderScript GetRenderScript()
        {
            var uiThreadQueue = ServiceLocator.GetService<IUIThreadQueue>();

#pragma warning disable 618
            // Returns the cached instance. After a failed creation the field is still null, so
            // each later call retries RenderScript.Create.
            if (renderScript != null)
            {
                return renderScript;
            }
            
            try
            {
                renderScript = RenderScript.Create(this);
            }
            catch (Exception e)
            {
                // ignored
            }
#pragma warning restore 618

            return renderScript;
        }

        public override void OnTrimMemory(TrimMemory level)
        {
            // Trim levels are ordered integers. Complete (80) clears, and so does the band from
            // RunningCritical (15) up to but excluding UiHidden (20). UiHidden, Background (40)
            // and Moderate (60) leave the cache alone.
            if (level >= TrimMemory.Complete)
            {
                ClearCacheMemory();
            }
            else if (level >= TrimMemory.RunningCritical && level < TrimMemory.UiHidden)
            {
                ClearCacheMemory();
            }

            base.OnTrimMemory(level);
        }

        private string GetAppVersion()
        {
            // API 33 adds the PackageInfoFlags overload; older versions use the int-flag overload,
            // both with no extra flags.
            if ((int) Build.VERSION.SdkInt >= 33)
            {
                return PackageManager.GetPackageInfo(PackageName, PackageManager.PackageInfoFlags.Of(0)).VersionName;
            }
            
            return PackageManager.GetPackageInfo(PackageName, 0).VersionName;
        }

        void UnhandledExceptionHandler(object sender, RaiseThrowableEventArgs e)
        {
        }

        public void UncaughtException(Thread thread, Throwable ex)
        {
        }

        protected override void OnEnterBackground()
        {
            // Only logs; the base class decides when background and foreground transitions are
            // reported.
            Logs.Debug("WellelorApplication.OnEnterBackground", "wellelor_ui");
        }

        protected override void OnEnterForeground()
        {
            Logs.Debug("WellelorApplication.OnEnterForeground", "wellelor_ui");
        }
    }
}
