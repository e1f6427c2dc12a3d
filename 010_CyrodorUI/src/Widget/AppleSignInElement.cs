/*
 * Exposes the button's corner radius by forwarding to a property implementor that
 * PropertyImplementorFactory builds for this element, using the plain element style implementor
 * type. Dispose(true) disposes that implementor and nulls it before disposing the base element, so
 * ButtonCornerRadius throws NullReferenceException afterwards.
 */
using System;
using Cyrodor.UI.Factory;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// The Sign in with Apple button (a plain View on Android).
    /// </summary>
    public class AppleSignInElement : UIElement, IAppleSignInProperty
    {
        private IAppleSignInPropertyImp appleSignInImp;

        public AppleSignInElement() : this(UIElement.Style)
        {
        }

        public AppleSignInElement(IUIElementStyleProxy style) : base(typeof(IUIElementStyleImplementor), style)
        {
            appleSignInImp = PropertyImplementorFactory.Instance.MakeProperty<IAppleSignInPropertyImp>(this);
        }

        public float ButtonCornerRadius
        {
            get => appleSignInImp.ButtonCornerRadius;
            set => appleSignInImp.ButtonCornerRadius = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null-conditional call lets Dispose run more than once without failing.
                appleSignInImp?.Dispose();
                appleSignInImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
