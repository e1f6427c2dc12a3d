/*
 * Fills a dependency container with the UI layer's service and implementor mappings, but only on
 * the first call. Setup registers the shared services first and picks the contextual menu by
 * device class. It then calls three helpers in turn: platform services, then property
 * implementors, then style implementors. Several platform services are built by factory lambdas
 * that read the Android application context from the same container when they are first resolved,
 * not at registration. The two scroll implementors go into the static PropertyImplementorFactory,
 * keyed by element type, instead of the container.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using SimpleInjector;
using Cyrodor.UI.Animation;
using Cyrodor.UI.App;

namespace Cyrodor.UI
{
    public static class UIFactory
    {
        /// <summary>
        /// A static flag for the whole class, shared by every caller whatever container it passes.
        /// </summary>
        private static bool _initialized;

        /// <summary>
        /// The whole body is skipped once _initialized is true, with no check of which container
        /// was passed, so only the first container given here receives these mappings.
        /// </summary>
        public static void Setup(Injection.IContainer container)
        {
            if (!_initialized)
            {
                // The flag is raised before any registration, so if one of them throws, later
                // Setup calls still return without retrying.
                _initialized = true;

                //Register cross platform classes
                container.Register<Logging.ILogsImpl, Logging.LogsImpl>(Injection.Scope.Transient);
                // Registrations without a scope argument take the container's default scope; those
                // marked Transient yield a new instance on each resolve.
                container.Register<Threading.IThreads, Threading.CyrodorThreads>();
                container.Register<Network.IWebClient, Network.WebClientImpl>(Injection.Scope.Transient);
                container.Register<Network.IHttpClient, Network.HttpWrapper>(Injection.Scope.Transient);
                container.Register<Network.IHttpClientFactory, Network.HttpClientFactory>();
                container.Register<Rotation.IRotationService, Rotation.RotationService>();
                container.Register<Widget.ILayerService, Widget.LayerService>();
                container.Register<Widget.IUIMainWindow, Widget.UIMainWindow>();
                container.Register<Network.IConnectivityService, Network.ConnectivityService>();
                container.Register<Utils.ISystemTimeProvider, Utils.DefaultSystemTimeProvider>();
                container.Register<Utils.IDisplayTimeKeeper, Utils.DisplayTimeKeeper>(Injection.Scope.Transient);
                container.Register<ViewModel.IEmptyModel, ViewModel.EmptyModel>(Injection.Scope.Transient);
                container.Register<Controller.ICyrodorNavigationController, Controller.NavigationController>(Injection.Scope.Transient);
                container.Register<Widget.Style.Interface.IDayOfWeekPickerStyle, Widget.Style.DayOfWeekPickerComponentStyle>(Injection.Scope.Transient);
                container.Register<Utils.ITimerFactory, Utils.TimerFactory>();
                container.Register<Rating.IAppRatingService, Rating.AppRatingService>();
                
                // The device class is read once, here, so a tablet gets BoxContextualMenu and a
                // phone gets FullscreenContextualMenu for IContextualMenu resolves from this
                // container.
                if (Device.DeviceUtils.IsTablet)
                {
                    container.Register<Menu.IContextualMenu, Menu.BoxContextualMenu>();
                }
                else
                {
                    container.Register<Menu.IContextualMenu, Menu.FullscreenContextualMenu>();
                }

                // Registered as a concrete type with no interface, so consumers ask for
                // NetworkRetryCallback itself.
                container.Register<Network.NetworkRetryCallback>(Injection.Scope.Transient);
                container.AddDynamicRegistration<Controller.IController>();

                PlatformSetup(container);

                PlatformSetupProperty(container);

                PlatformSetupStyle(container);
            }
        }

        /// <summary>
        /// Entries given as lambdas run at resolve time and fetch AndroidApplicationContext from
        /// the container then, so that context must be resolvable before the first such service is
        /// requested, though not before Setup itself.
        /// </summary>
        static void PlatformSetup(Injection.IContainer container)
        {
            container.Register<Threading.IUIThreadQueue, Threading.UIThreadQueue>();
            container.Register<Threading.IWorkerThreadQueue, Threading.WorkerThreadQueue>();
            // ScreenSaver reads the current activity through this service.
            container.Register<Utils.IActivityService, Utils.ActivityService>();
            container.Register<Utils.IAppBackgroundManager, Utils.AppBackgroundManager>();
            // Each RotationDetector built here hooks its OnRotationDetected handler to the
            // application's OnRotation event, so the application's event keeps a reference to the
            // detector.
            container.Register<Rotation.IRotationDetector>(() =>
            {
                var rotation = new Rotation.RotationDetector();
                container.GetService<App.AndroidApplicationContext>().Application.OnRotation += rotation.OnRotationDetected;
                return rotation;
            });
            // Constraint sets and gesture recognizers are transient, so each layout or element
            // gets its own instance.
            container.Register<Widget.IConstraintSet, Property.ConstraintSetImp>(Injection.Scope.Transient);
            container.Register<Gesture.IGestureRecognizer, Widget.GestureRecognizerAndroid>(Injection.Scope.Transient);
            container.Register<Rotation.IRotationMotionSensor, Rotation.RotationMotionSensor>();
            container.Register<Rotation.IOrientationManager, Rotation.OrientationManager>();
            container.Register<Rotation.IAutoRotateDetector, Rotation.AutoRotateDetector>();
            container.Register<Device.ISimInfo, Device.SimInfo>();
            container.Register<Sharing.IShareManager, Sharing.ShareManager>();
            container.Register<Monitor.IActivityMonitor, Monitor.ActivityMonitor>();
            // Transient, so each resolve yields a separate ScreenSaver whose KeepScreenOn getter
            // reports only what that instance last set, not the window's actual flag.
            container.Register<IScreenSaver, ScreenSaver>(Injection.Scope.Transient);
            container.Register<App.ISecureSettingProvider, App.SecureSettingProviderImpl>(Injection.Scope.Transient);
            container.Register<Factory.ILayoutImplementorFactory, Factory.LayoutImplementorFactoryImp>();
            container.Register<Factory.IViewPoolFactory, Factory.ViewPoolFactory>();
            container.Register<App.IAppUserInteraction, App.AppUserInteraction>();
            container.Register<Widget.IImageImplementor, Widget.ImageImp>(Injection.Scope.Transient);
            container.Register<Permission.IRequestPermission, Permission.RequestPermission>(Injection.Scope.Transient);
            container.Register<Extension.IUIElementExtensionImp, Extension.UIElementExtensionImp>(Injection.Scope.Transient);
            // Registered under the base type KeyboardBaseBehavior; the lambda creates a new
            // KeyboardBehaviorAndroid on every transient resolve.
            container.Register<Behavior.KeyboardBaseBehavior>(() => new Behaviour.KeyboardBehaviorAndroid(), Injection.Scope.Transient);
            // The preferences object is backed by the private shared-preferences file named
            // userSettings, set on it before it is returned.
            container.Register<UserPreference.IUserPreference>(() =>
            {
                var userPreferences = new UserPreference.AndroidUserPreferences();
                userPreferences.SetUserPreferences(container.GetService<App.AndroidApplicationContext>().Application.GetSharedPreferences("userSettings", FileCreationMode.Private));
                return userPreferences;
            });
            // Wraps the application's Resources object fetched when this factory runs.
            container.Register<Device.DeviceConfig>(() => new Device.DeviceConfigWrapper(container.GetService<App.AndroidApplicationContext>().Application.Resources));
            // Device identity reads a separate private shared-preferences file, misc, kept apart
            // from userSettings. It also uses the secure setting provider from the container,
            // which is transient, so a fresh instance is created here.
            container.Register<Device.IDeviceId>(() =>
            {
                var preferences = new UserPreference.AndroidUserPreferences();
                preferences.SetUserPreferences(container.GetService<App.AndroidApplicationContext>().Application.GetSharedPreferences("misc", FileCreationMode.Private));
                return new Device.DeviceId(container.GetService<App.ISecureSettingProvider>(),
                                           preferences);
            });

            container.Register<Rating.IAppRatingImplementer, Rating.AppRatingImplementerAndroid>(Injection.Scope.Transient);

            // One animator mapping per animated value type: int, float and Graphic.Color each
            // resolve to their own transient implementation.
            container.Register<IPropertyAnimator<int>, IntPropertyAnimator>(Injection.Scope.Transient);
            container.Register<IPropertyAnimator<float>, FloatPropertyAnimator>(Injection.Scope.Transient);
            container.Register<IPropertyAnimator<Graphic.Color>, ColorPropertyAnimator>(Injection.Scope.Transient);
            container.Register<IMultiAnimator, MultiAnimator>(Injection.Scope.Transient);
            container.Register<IConstraintAnimator, ConstraintAnimator>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IUIMainWindowImp, Property.UIMainWindowImp>(Injection.Scope.Transient);
            container.Register<Dialog.ISystemDialogBuilder, Dialog.AndroidSystemDialogBuilder>();
            container.Register<Dialog.IDialogPresenter, Dialog.AndroidDialogPresenter>();
            container.Register<IAppKiller, AppKillerAndroid>();
            container.Register<Network.IUrlOpener, Network.UrlOpenerAndroid>();
            container.Register<Email.IEmailSender, Email.EmailSenderAndroid>();
            container.Register<Widget.IWebViewNavigation, Widget.WebViewNavigation>(Injection.Scope.Transient);
            container.Register<Controller.IAppleSignInController, Controller.AppleSignInControllerAndroid>(Injection.Scope.Transient);
            container.Register<Widget.ILottieAnimationPropertyImp, Widget.LottieAnimationImp>(Injection.Scope.Transient);
        }

        /// <summary>
        /// Every container mapping here is transient, so each element that asks for a property
        /// implementor gets its own instance.
        /// </summary>
        static void PlatformSetupProperty(Injection.IContainer container)
        {
            //implementor
            container.Register<Property.Interface.Implementor.IClickablePropertyImp, Property.ClickableImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IGraphicPropertyImp, Property.GraphicImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IPositionPropertyImp, Property.PositionPropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IFramePropertyImp, Property.FramePropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.ITextPropertyImp, Property.TextImp>(Injection.Scope.Transient);
            
            container.Register<Property.Interface.Implementor.IEditTextPropertyImp, Property.EditTextImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IVisibilityPropertyImp, Property.VisibilityImp>(Injection.Scope.Transient);
            // ButtonStyleImp is mapped here for IButtonStyle and again in PlatformSetupStyle for
            // IButtonStyleImplementor; being transient, the two resolves give separate objects.
            container.Register<Widget.Style.Interface.IButtonStyle, Widget.Style.ButtonStyleImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IPaddingPropertyImp, Property.PaddingImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IMarginPropertyImp, Property.MarginImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IImageButtonPropertyImp, Property.ImageButtonImp>(Injection.Scope.Transient);
            // Image elements get their implementor through IImageElementImplementor, separate from
            // the IImageImplementor mapping in PlatformSetup.
            container.Register<Widget.IImageElementImplementor, Widget.ImageElementImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IImageTextButtonPropertyImp, Property.ImageTextButtonImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IListPropertyImp, Property.ListImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IWebViewPropertyImp, Property.WebViewImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IAttributedTextPropertyImp, Property.AttributedTextImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IAccessibilityPropertyImp, Property.AccessibilityImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IContainerPropertyImp, Property.ContainerPropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IConstraintContainerPropertyImp, Property.ConstraintContainerPropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.ILinearContainerPropertyImp, Property.LinearContainerPropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.ITogglePropertyImp, Property.ToggleImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.ISeekBarPropertyImp, Property.SeekBarPropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.ICollectionPropertyImp, Property.CollectionPropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IMultilineStackPropertyImp, Property.MultilineStackPropertyImp>(Injection.Scope.Transient);


            container.Register<Property.Interface.Implementor.IUIForegroundWindowPropertyImp, Property.UIForegroundWindowPropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IShapePropertyImp, Property.ShapeImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IGuidelinePropertyImp, Property.GuidelinePropertyimp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IBarrierPropertyImp, Property.BarrierPropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.ITimePickerPropertyImp, Property.TimePickerPropertyImp>(Injection.Scope.Transient);
            container.Register<Property.Interface.Implementor.IAppleSignInPropertyImp, Property.AppleSignInImp>(Injection.Scope.Transient);

            // Both scroll elements share IScrollPropertyImp, so they are keyed by element type in
            // the static PropertyImplementorFactory: horizontal maps to HorizontalScrollImp and
            // vertical to VerticalScrollImp. Each lambda creates a new instance whenever it is
            // called.
            Factory.PropertyImplementorFactory.Instance.AddProperty<Property.Interface.Implementor.IScrollPropertyImp>(typeof(Widget.HorizontalScrollElement), () => new Property.HorizontalScrollImp());
            Factory.PropertyImplementorFactory.Instance.AddProperty<Property.Interface.Implementor.IScrollPropertyImp>(typeof(Widget.VerticalScrollElement), () => new Property.VerticalScrollImp());
        }

        /// <summary>
        /// Maps style implementor interfaces to their Android classes; every mapping is transient,
        /// so each styled element gets its own implementor instance.
        /// </summary>
        static void PlatformSetupStyle(Injection.IContainer container)
        {
            //implementor
            container.Register<Widget.Style.Interface.Implementor.ITextStyleImplementor, Widget.Style.TextStyleImp>(Injection.Scope.Transient);
            container.Register<Widget.Style.Interface.Implementor.IEditTextStyleImplementor, Widget.Style.EditTextStyleImp>(Injection.Scope.Transient);
            container.Register<Widget.Style.Interface.Implementor.IButtonStyleImplementor, Widget.Style.ButtonStyleImp>(Injection.Scope.Transient);
            container.Register<Widget.Style.Interface.Implementor.IImageButtonStyleImplementor, Widget.Style.ImageButtonStyleImp>(Injection.Scope.Transient);
            container.Register<Widget.Style.Interface.Implementor.IListStyleImplementor, Widget.Style.ListStyleImplementor>(Injection.Scope.Transient);
            container.Register<Widget.Style.Interface.Implementor.IUIElementStyleImplementor, Widget.Style.UIElementStyleImp>(Injection.Scope.Transient);
            container.Register<Widget.Style.Interface.Implementor.IScrollStyleImplementor, Widget.Style.ScrollStyleImp>(Injection.Scope.Transient);
            container.Register<Widget.Style.Interface.Implementor.ILoaderStyleImplementor, Widget.Style.LoaderStyleImp>(Injection.Scope.Transient);
            container.Register<Widget.Style.Interface.Implementor.IToggleStyleImplementor, Widget.Style.ToggleStyleImp>(Injection.Scope.Transient);
            container.Register<Widget.Style.Interface.Implementor.ISeekBarStyleImplementor, Widget.Style.SeekBarStyleImp>(Injection.Scope.Transient);
        }
    }
}
