/*
 * A constraint container used as a foreground layer. Its click pass-through and status-bar-hiding
 * settings are held by a property implementor created in the constructor, and both properties read
 * and write through it. When disposed with disposing true, the window disposes and clears that
 * implementor before base disposal.
 */
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;

namespace Cyrodor.UI.Widget
{
    public class UIForegroundWindow : ConstraintContainer, IUIForegroundWindow
    {
        public static IUIElementStyleProxy Style { get; } = new UIElementStyle();

        /// <summary>
        /// Created once per window and null after disposal, so the two properties need a live
        /// window.
        /// </summary>
        private IUIForegroundWindowPropertyImp foregroundWindowImp;

        public UIForegroundWindow() :
            base(typeof(Style.Interface.Implementor.IUIElementStyleImplementor), Style)
        {
            this.foregroundWindowImp = PropertyImplementorFactory.Instance.MakeProperty<IUIForegroundWindowPropertyImp>(this);
        }

        public ClickPassThrough ClickPassThrough
        {
            get => ((IUIForegroundWindowProperty)this.foregroundWindowImp).ClickPassThrough;
            set => ((IUIForegroundWindowProperty)this.foregroundWindowImp).ClickPassThrough = value;
        }

        public bool HideStatusBar
        {
            get => ((IUIForegroundWindowProperty)this.foregroundWindowImp).HideStatusBar;
            set => ((IUIForegroundWindowProperty)this.foregroundWindowImp).HideStatusBar = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.foregroundWindowImp?.Dispose();
                this.foregroundWindowImp = null;
            }

            base.Dispose(disposing);
        }
    }
}
