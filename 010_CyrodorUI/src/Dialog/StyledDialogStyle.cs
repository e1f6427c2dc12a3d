/*
 * Groups the styles that StyledDialogBuilder reads for the dialog container, image, title,
 * message, text input, three button variants and the dismiss image. DefaultBackground is get-only
 * and starts as an empty StyledDialogBackground, and Build applies it when the builder's own
 * background set nothing.
 */
using Cyrodor.UI.Monitor;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;

namespace Cyrodor.UI.Dialog
{
    public class StyledDialogStyle
    {
        public UIElementStyle DialogStyle { get; set; }
        public UIElementStyle ImageStyle { get; set; }
        public StyledDialogBackground DefaultBackground { get; } = new StyledDialogBackground();
        public TextElementStyle TitleStyle { get; set; }
        public TextElementStyle MessageStyle { get; set; }
        public EditTextElementStyle TextInputStyle { get; set; }
        /// <summary>
        /// Cancel-style buttons use this style as well.
        /// </summary>
        public ButtonElementStyle NormalButtonStyle { get; set; }
        public ButtonElementStyle DestructiveButtonStyle { get; set; }
        public ButtonElementStyle ImportantButtonStyle { get; set; }
        /// <summary>
        /// The dismiss image is shown only when this is set and the dialog is dismissible.
        /// </summary>
        public Image DismissImage { get; set; }
        public UIElementStyle DismissImageStyle { get; set; }
    }
}
