/*
 * Describes a button's text, font, colors, border and rounding, pairing each styled value with an
 * Is...Specified flag.
 */
namespace Communication.Wellelor.Model
{
    public class ButtonProperties : DataModel
    {
        public string BackgroundColor { get; set; }
        public string BorderColor { get; set; }
        public int BorderWidth { get; set; }
        /// <summary>
        /// The flags are independent of the values: setting BorderWidth does not set
        /// IsBorderWidthSpecified, so a caller must set both, and a zero width alone does not show
        /// whether it was given.
        /// </summary>
        public bool IsBackgroundColorSpecified { get; set; }
        public bool IsBorderColorSpecified { get; set; }
        public bool IsBorderWidthSpecified { get; set; }
        public bool IsRoundedSpecified { get; set; }
        public bool IsTextColorSpecified { get; set; }
        public bool IsTextFontSizeSpecified { get; set; }
        public bool IsTextFontTypeSpecified { get; set; }
        public bool IsTextSpecified { get; set; }
        public bool Rounded { get; set; }
        public string Text { get; set; }
        public string TextColor { get; set; }
        public int TextFontSize { get; set; }
        public string TextFontType { get; set; }
    }
}
