/*
 * Text-entry styling: keyboard appearance, return key and input type, plus all caps,
 * alphanumeric-only input, hint color and a character limit.
 */
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public enum KeyboardAppearance { Light, Dark }

    public enum KeyboardReturnType { Done, Search, Go, Next, Send }

    public enum KeyboardType
    {
        /// <summary>
        /// TextAutocorrect is a separate value from Text, so autocorrection is chosen through the
        /// keyboard type rather than through a flag.
        /// </summary>
        Text, TextAutocorrect, Password,
        Number, Email, Phone,
        Decimal, Multiline, Pin
    }

    public interface IEditTextStyle : ITextStyle
    {
        bool AllCaps { get; set; }
        bool AllowOnlyAlphanumericCharacters { get; set; }
        Color HintColor { get; set; }
        KeyboardAppearance KeyboardAppearance { get; set; }
        KeyboardReturnType KeyboardReturnType { get; set; }
        KeyboardType KeyboardType { get; set; }
        int MaxCharacter { get; set; }
    }
}
