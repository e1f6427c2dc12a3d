/*
 * Configures the shared system dialog style's fonts, then builds the default style for styled
 * dialogs from that same object's fonts and colors, so both kinds of dialog look alike. Apply has
 * to run before dialogs are built from StyledDialogBuilder.DefaultStyle. Only after that call do
 * those dialogs carry these values.
 */
using Cyrodor.UI.Dialog;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style;

namespace Wellelor.Core.Constant.UI
{
    /// <summary>
    /// The app's look for the styles the toolkit shares.
    /// </summary>
    public static class DefaultStyles
    {
        public static void Apply()
        {
            var dialogStyle = AndroidSystemDialogStyle.Instance;
            // The title uses the regular system font at LARGE_FONT_SIZE (18), the message uses
            // LIGHT at 14 and the buttons use NORMAL at 14. These fonts are set before the styled
            // default below is built, because its initializer copies whatever dialogStyle holds at
            // that moment.
            dialogStyle.TitleFont = Font.MakeSystemFont(FontType.Regular, FontDimensions.LARGE_FONT_SIZE);
            dialogStyle.MessageFont = Fonts.LIGHT;
            dialogStyle.ButtonFont = Fonts.NORMAL;

            // The styled dialogs (new StyledDialogBuilder()) take the system dialogs' look.
            StyledDialogBuilder.DefaultStyle = new StyledDialogStyle
            {
                DialogStyle = new UIElementStyle { BackgroundColor = dialogStyle.BackgroundColor },
                TitleStyle = new TextElementStyle { Font = dialogStyle.TitleFont, TextColor = dialogStyle.TitleColor },
                MessageStyle = new TextElementStyle { Font = dialogStyle.MessageFont, TextColor = dialogStyle.MessageColor },
                TextInputStyle = new EditTextElementStyle { Font = dialogStyle.MessageFont, BackgroundColor = dialogStyle.TextFieldBackgroundColor, BorderColor = dialogStyle.TextFieldBorderColor, BorderWidth = 1 },
                NormalButtonStyle = new ButtonElementStyle { Font = dialogStyle.ButtonFont, TextColor = dialogStyle.NormalButtonColor },
                DestructiveButtonStyle = new ButtonElementStyle { Font = dialogStyle.ButtonFont, TextColor = dialogStyle.DestructiveButtonColor },
                ImportantButtonStyle = new ButtonElementStyle { Font = dialogStyle.ButtonFont, TextColor = dialogStyle.NormalButtonColor }
            };
        }
    }
}
