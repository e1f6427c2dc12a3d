/*
 * Applies edit-text style values to the native Android text view inherited from TextStyleImp. Each
 * setter stores the value in a field and pushes it to the view at once, so getters return what was
 * last set, not what the view reports. Enum values are translated into Android IME actions and
 * input types.
 */
using System;
using Android.Text;
using Android.Text.Method;
using Android.Views.InputMethods;
using Android.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
    /// <summary>
    /// Text style of an EditText plus its keyboard: input type, return key, length limit, hint
    /// colour and capitals.
    /// </summary>
    public class EditTextStyleImp : TextStyleImp, IEditTextStyleImplementor
    {
        private const string ALPHANUMERIC = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        private bool allCaps;
        private bool allowOnlyAlphanumericCharacters;
        private Color hintColor;
        private KeyboardReturnType keyboardReturnType;
        private KeyboardType keyboardType;
        private int maxCharacter;

        public bool AllCaps
        {
            get => allCaps;
            set
            {
                allCaps = value;
                NativeTextView.SetAllCaps(value);
            }
        }

        public bool AllowOnlyAlphanumericCharacters
        {
            get => allowOnlyAlphanumericCharacters;
            set
            {
                allowOnlyAlphanumericCharacters = value;
                // Only true installs a listener, and that listener accepts just the letters and
                // digits in ALPHANUMERIC, so a space is rejected. Setting KeyboardType afterwards
                // replaces the key listener through InputType, so this must be set after
                // KeyboardType.
                if (value)
                    NativeTextView.KeyListener = DigitsKeyListener.GetInstance(ALPHANUMERIC);
            }
        }

        public Color HintColor
        {
            get => hintColor;
            set
            {
                hintColor = value;
                // ToNative converts the library Color into the Android colour value.
                NativeTextView.SetHintTextColor(value.ToNative());
            }
        }

        public KeyboardAppearance KeyboardAppearance { get; set; }

        public KeyboardReturnType KeyboardReturnType
        {
            get => keyboardReturnType;
            set
            {
                keyboardReturnType = value;
                // Search, Go, Next and Send each map to the ImeAction of the same name; any other
                // value becomes Done.
                NativeTextView.ImeOptions = value == KeyboardReturnType.Search ? ImeAction.Search
                    : value == KeyboardReturnType.Go ? ImeAction.Go
                    : value == KeyboardReturnType.Next ? ImeAction.Next
                    : value == KeyboardReturnType.Send ? ImeAction.Send : ImeAction.Done;
            }
        }

        public KeyboardType KeyboardType
        {
            get => keyboardType;
            set
            {
                keyboardType = value;
                // Replacing the input type on Android also swaps the key listener.
                NativeTextView.InputType = ToInputType(value);
            }
        }

        public int MaxCharacter
        {
            get => maxCharacter;
            set
            {
                maxCharacter = value;
                // SetFilters replaces every existing filter, so this length filter is the only
                // one. For example, with a value of 10 an eleventh character is rejected.
                NativeTextView.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(value) });
            }
        }

        /// <summary>
        /// Each case picks an Android input class plus flags. For example, Pin gives the number
        /// class with the password variation, so digits are masked, and any unlisted value falls
        /// back to plain text.
        /// </summary>
        private static InputTypes ToInputType(KeyboardType keyboardType)
        {
            switch (keyboardType)
            {
                case KeyboardType.TextAutocorrect:
                    return InputTypes.ClassText | InputTypes.TextFlagAutoCorrect;
                case KeyboardType.Password:
                    return InputTypes.ClassText | InputTypes.TextVariationPassword;
                case KeyboardType.Number:
                    return InputTypes.ClassNumber;
                case KeyboardType.Email:
                    return InputTypes.ClassText | InputTypes.TextVariationEmailAddress;
                case KeyboardType.Phone:
                    return InputTypes.ClassPhone;
                case KeyboardType.Decimal:
                    return InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
                case KeyboardType.Multiline:
                    return InputTypes.ClassText | InputTypes.TextFlagMultiLine;
                case KeyboardType.Pin:
                    return InputTypes.ClassNumber | InputTypes.NumberVariationPassword;
                default:
                    return InputTypes.ClassText;
            }
        }
    }
}
