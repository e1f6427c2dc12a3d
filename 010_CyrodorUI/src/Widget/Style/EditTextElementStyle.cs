/*
 * Holds the settings of an editable text field and copies them onto an IEditTextStyleImplementor
 * after the base style is applied. Most values are always written. HintColor is skipped when null,
 * LineBreakPosition when -1 and MaxCharacter when 0, leaving the implementor's existing value in
 * those cases. TextAlignment and TextColor are declared with new, hiding base-class members of the
 * same name, so code that reads them through the base type sees the base members instead.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
    public class EditTextElementStyle : UIElementStyle, IEditTextStyle
    {
        public int LineBreakPosition { get; set; } = -1;
        public new TextAlignment TextAlignment { get; set; } = TextAlignment.Left;
        public new Color TextColor { get; set; } = Color.BLACK;

        #region IEditTextStyle implementation

        public bool AdjustFontSizeToWidth { get; set; }
        public bool AllCaps { get; set; }
        public bool AllowOnlyAlphanumericCharacters { get; set; }
        public Font Font { get; set; }
        public Color HintColor { get; set; }
        public KeyboardAppearance KeyboardAppearance { get; set; }
        public KeyboardReturnType KeyboardReturnType { get; set; }
        public KeyboardType KeyboardType { get; set; }
        public LineBreak LineBreak { get; set; }
        public int Lines { get; set; }
        public int MaxCharacter { get; set; }
        public float MinimumScalingFactor { get; set; }

        public override void ApplyToImplementor(IUIElementStyleImplementor implementor)
        {
            base.ApplyToImplementor(implementor);
            // Throws InvalidCastException if the implementor is not an IEditTextStyleImplementor.
            var editTextImp = (IEditTextStyleImplementor)implementor;

            if (this.HintColor != null)
            {
                editTextImp.HintColor = this.HintColor;
            }
            if (this.LineBreakPosition != -1)
            {
                editTextImp.LineBreakPosition = this.LineBreakPosition;
            }

            editTextImp.KeyboardType = this.KeyboardType;
            // Font is copied even when null, unlike in ButtonElementStyle.
            editTextImp.Font = this.Font;
            editTextImp.KeyboardAppearance = this.KeyboardAppearance;
            editTextImp.KeyboardReturnType = this.KeyboardReturnType;
            // These are the hiding properties declared here, which default to black text aligned
            // left.
            editTextImp.TextColor = this.TextColor;
            editTextImp.TextAlignment = this.TextAlignment;

            if (this.MaxCharacter != 0)
            {
                editTextImp.MaxCharacter = this.MaxCharacter;
            }

            editTextImp.AllCaps = this.AllCaps;

            editTextImp.AllowOnlyAlphanumericCharacters = this.AllowOnlyAlphanumericCharacters;

            editTextImp.LineBreak = this.LineBreak;
            editTextImp.Lines = this.Lines;
            editTextImp.AdjustFontSizeToWidth = this.AdjustFontSizeToWidth;
            editTextImp.MinimumScalingFactor = this.MinimumScalingFactor;
        }

        #endregion
    }
}
