using Cyrodor.UI.Injection;

namespace Wellelor.Tests.UI.Widgets
{
    /// <summary>
    /// The bindings UIFactory.Setup makes for the element layer, line for line. UIFactory.cs is
    /// still held out (it also registers services-layer classes that do not exist yet); once it
    /// comes in, WidgetHost calls UIFactory.Setup instead and this file goes.
    /// </summary>
    internal static class WidgetBindings
    {
        public static void Register(IContainer container)
        {
            container.Register<Cyrodor.UI.Widget.ILayerService, Cyrodor.UI.Widget.LayerService>();
            container.Register<Cyrodor.UI.Widget.IUIMainWindow, Cyrodor.UI.Widget.UIMainWindow>();
            container.Register<Cyrodor.UI.Threading.IUIThreadQueue, Cyrodor.UI.Threading.UIThreadQueue>();
            container.Register<Cyrodor.UI.Threading.IWorkerThreadQueue, Cyrodor.UI.Threading.WorkerThreadQueue>();
            container.Register<Cyrodor.UI.Utils.IActivityService, Cyrodor.UI.Utils.ActivityService>();
            container.Register<Cyrodor.UI.Widget.IConstraintSet, Cyrodor.UI.Property.ConstraintSetImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Factory.ILayoutImplementorFactory, Cyrodor.UI.Factory.LayoutImplementorFactoryImp>();
            container.Register<Cyrodor.UI.Widget.IImageImplementor, Cyrodor.UI.Widget.ImageImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IUIMainWindowImp, Cyrodor.UI.Property.UIMainWindowImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.IWebViewNavigation, Cyrodor.UI.Widget.WebViewNavigation>(Scope.Transient);
            container.Register<Cyrodor.UI.Monitor.IActivityMonitor, Cyrodor.UI.Monitor.ActivityMonitor>();
            container.Register<Cyrodor.UI.Dialog.ISystemDialogBuilder, Cyrodor.UI.Dialog.AndroidSystemDialogBuilder>();
            container.Register<Cyrodor.UI.Dialog.IDialogPresenter, Cyrodor.UI.Dialog.AndroidDialogPresenter>();
            container.Register<Cyrodor.UI.Widget.ILottieAnimationPropertyImp, Cyrodor.UI.Widget.LottieAnimationImp>(Scope.Transient);

            container.Register<Cyrodor.UI.Property.Interface.Implementor.IClickablePropertyImp, Cyrodor.UI.Property.ClickableImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IGraphicPropertyImp, Cyrodor.UI.Property.GraphicImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IPositionPropertyImp, Cyrodor.UI.Property.PositionPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IFramePropertyImp, Cyrodor.UI.Property.FramePropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.ITextPropertyImp, Cyrodor.UI.Property.TextImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IEditTextPropertyImp, Cyrodor.UI.Property.EditTextImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IVisibilityPropertyImp, Cyrodor.UI.Property.VisibilityImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.IButtonStyle, Cyrodor.UI.Widget.Style.ButtonStyleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IPaddingPropertyImp, Cyrodor.UI.Property.PaddingImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IMarginPropertyImp, Cyrodor.UI.Property.MarginImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IImageButtonPropertyImp, Cyrodor.UI.Property.ImageButtonImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.IImageElementImplementor, Cyrodor.UI.Widget.ImageElementImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IImageTextButtonPropertyImp, Cyrodor.UI.Property.ImageTextButtonImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IListPropertyImp, Cyrodor.UI.Property.ListImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IWebViewPropertyImp, Cyrodor.UI.Property.WebViewImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IAttributedTextPropertyImp, Cyrodor.UI.Property.AttributedTextImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IAccessibilityPropertyImp, Cyrodor.UI.Property.AccessibilityImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IContainerPropertyImp, Cyrodor.UI.Property.ContainerPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IConstraintContainerPropertyImp, Cyrodor.UI.Property.ConstraintContainerPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.ILinearContainerPropertyImp, Cyrodor.UI.Property.LinearContainerPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.ITogglePropertyImp, Cyrodor.UI.Property.ToggleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.ISeekBarPropertyImp, Cyrodor.UI.Property.SeekBarPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.ICollectionPropertyImp, Cyrodor.UI.Property.CollectionPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IMultilineStackPropertyImp, Cyrodor.UI.Property.MultilineStackPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IUIForegroundWindowPropertyImp, Cyrodor.UI.Property.UIForegroundWindowPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IShapePropertyImp, Cyrodor.UI.Property.ShapeImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IGuidelinePropertyImp, Cyrodor.UI.Property.GuidelinePropertyimp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IBarrierPropertyImp, Cyrodor.UI.Property.BarrierPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.ITimePickerPropertyImp, Cyrodor.UI.Property.TimePickerPropertyImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Property.Interface.Implementor.IAppleSignInPropertyImp, Cyrodor.UI.Property.AppleSignInImp>(Scope.Transient);
            Cyrodor.UI.Factory.PropertyImplementorFactory.Instance.AddProperty<Cyrodor.UI.Property.Interface.Implementor.IScrollPropertyImp>(typeof(Cyrodor.UI.Widget.HorizontalScrollElement), () => new Cyrodor.UI.Property.HorizontalScrollImp());
            Cyrodor.UI.Factory.PropertyImplementorFactory.Instance.AddProperty<Cyrodor.UI.Property.Interface.Implementor.IScrollPropertyImp>(typeof(Cyrodor.UI.Widget.VerticalScrollElement), () => new Cyrodor.UI.Property.VerticalScrollImp());

            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.ITextStyleImplementor, Cyrodor.UI.Widget.Style.TextStyleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.IEditTextStyleImplementor, Cyrodor.UI.Widget.Style.EditTextStyleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.IButtonStyleImplementor, Cyrodor.UI.Widget.Style.ButtonStyleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.IImageButtonStyleImplementor, Cyrodor.UI.Widget.Style.ImageButtonStyleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.IListStyleImplementor, Cyrodor.UI.Widget.Style.ListStyleImplementor>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.IUIElementStyleImplementor, Cyrodor.UI.Widget.Style.UIElementStyleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.IScrollStyleImplementor, Cyrodor.UI.Widget.Style.ScrollStyleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.ILoaderStyleImplementor, Cyrodor.UI.Widget.Style.LoaderStyleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.IToggleStyleImplementor, Cyrodor.UI.Widget.Style.ToggleStyleImp>(Scope.Transient);
            container.Register<Cyrodor.UI.Widget.Style.Interface.Implementor.ISeekBarStyleImplementor, Cyrodor.UI.Widget.Style.SeekBarStyleImp>(Scope.Transient);
        }
    }
}
