/*
 * Shows a button with a normal and a pressed image. The two image names go to a property
 * implementor, and per-state background colours go to the style implementor. The static Style
 * hides UIElement.Style, so instances built without an argument share one ImageButtonStyle.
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
    /// A button showing an image, with a pressed image (ImageButton).
    /// </summary>
    public class ImageButtonElement : UIElement, IImageButtonProperty, IImageButtonStyle
    {
        private IImageButtonPropertyImp imageButtonImp;

        public ImageButtonElement() : this(Style)
        {
        }

        public ImageButtonElement(IUIElementStyleProxy style) : base(typeof(IImageButtonStyleImplementor), style)
        {
            imageButtonImp = PropertyImplementorFactory.Instance.MakeProperty<IImageButtonPropertyImp>(this);
        }

        public new static ImageButtonStyle Style { get; } = new ImageButtonStyle();

        public string Image
        {
            get => imageButtonImp.Image;
            set => imageButtonImp.Image = value;
        }

        public string ImagePressed
        {
            get => imageButtonImp.ImagePressed;
            set => imageButtonImp.ImagePressed = value;
        }

        /// <summary>
        /// Throws InvalidCastException if StyleImplementor is not an IImageButtonStyleImplementor,
        /// which is the interface type the constructor passes to the base.
        /// </summary>
        private IImageButtonStyleImplementor StyleImp => (IImageButtonStyleImplementor)StyleImplementor;

        public void SetBackgroundColorForState(Color backgroundColor, ControlElementState state)
        {
            StyleImp.SetBackgroundColorForState(backgroundColor, state);
        }

        /// <summary>
        /// Clears the property implementor only on an explicit disposal, and the base disposal
        /// always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                imageButtonImp?.Dispose();
                imageButtonImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
