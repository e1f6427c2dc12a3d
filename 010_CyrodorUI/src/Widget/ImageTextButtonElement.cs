/*
 * Extends ButtonElement with an image beside the text. Image names, the gap between image and
 * text, and the text position go to this class's own property implementor, while text and button
 * look stay with the ButtonElement base.
 */
using Cyrodor.UI.Factory;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Property.Interface.Implementor;
using Cyrodor.UI.Widget.Style;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget
{
    /// <summary>
    /// A button showing an image next to its text (Button with a compound drawable).
    /// </summary>
    public class ImageTextButtonElement : ButtonElement, IImageTextButtonProperty
    {
        private IImageTextButtonPropertyImp imageTextButtonImp;

        public ImageTextButtonElement() : this(Style)
        {
        }

        /// <summary>
        /// Passes the button style implementor type so the button style members keep working. The
        /// static Style below hides the base one for parameterless construction.
        /// </summary>
        public ImageTextButtonElement(IUIElementStyleProxy style) : base(typeof(IButtonStyleImplementor), style)
        {
            imageTextButtonImp = PropertyImplementorFactory.Instance.MakeProperty<IImageTextButtonPropertyImp>(this);
        }

        public new static ImageTextButtonStyle Style { get; } = new ImageTextButtonStyle();

        public string Image
        {
            get => imageTextButtonImp.Image;
            set => imageTextButtonImp.Image = value;
        }

        public string ImagePressed
        {
            get => imageTextButtonImp.ImagePressed;
            set => imageTextButtonImp.ImagePressed = value;
        }

        public int PaddingImageText
        {
            get => imageTextButtonImp.PaddingImageText;
            set => imageTextButtonImp.PaddingImageText = value;
        }

        public TextPosition TextPosition
        {
            get => imageTextButtonImp.TextPosition;
            set => imageTextButtonImp.TextPosition = value;
        }

        /// <summary>
        /// Releases only this class's own implementor, then lets ButtonElement dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                imageTextButtonImp?.Dispose();
                imageTextButtonImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
