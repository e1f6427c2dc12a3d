/*
 * Holds a button's text and color settings and pushes them onto an IButtonStyleImplementor in
 * ApplyToImplementor, after the base style is applied. Background and text colors are stored per
 * ControlElementState. The constructor fills both tables for every state with a transparent
 * background and black text, which lets ApplyToImplementor index them for each enum value without
 * a key check. Setting TextColor also updates the text color of the Normal state.
 */
using System;
using System.Collections.Generic;

using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
    public class ButtonElementStyle : UIElementStyle, IButtonStyle
    {
        private readonly Dictionary<ControlElementState, Color> backgroundColorDictionary = new Dictionary<ControlElementState, Color>();
        private readonly Dictionary<ControlElementState, Color> textColorDictionary = new Dictionary<ControlElementState, Color>();
        private Color colorText;

        /// <summary>
        /// -1 means unset: ApplyToImplementor passes the position to the implementor only when it
        /// is not -1.
        /// </summary>
        public int LineBreakPosition { get; set; } = -1;
        public int Lines { get; set; } = 1;
        public float MinimumScalingFactor { get; set; } = 0.5f;
        public TextAlignment TextAlignment { get; set; } = TextAlignment.Center;

        public ButtonElementStyle()
        {
            this.SetupDefaultColor();
        }

        #region ITextFormat implementation

        public bool AdjustFontSizeToWidth { get; set; }

        #endregion

        #region ITextCharacterProperty implementation

        public Font Font { get; set; }

        #endregion

        #region ITextFormat implementation

        public LineBreak LineBreak { get; set; }

        #endregion

        #region ITextStyle implementation

        public Color TextColor 
        { 
            get
            {
                return this.colorText;
            }
            set
            {
                this.colorText = value;
                // Mirrors only into the Normal state. The other states keep their own colors,
                // which are black by default.
                this.SetTextColorForState(this.colorText,ControlElementState.Normal);
            }
        }

        #endregion

        public override void ApplyToImplementor(IUIElementStyleImplementor implementor)
        {
            base.ApplyToImplementor(implementor);
            // The implementor must implement IButtonStyleImplementor, or the cast throws
            // InvalidCastException.
            var buttonImp = (IButtonStyleImplementor)implementor;

            // A null Font leaves the implementor's own font unchanged.
            if (this.Font != null)
            {
                buttonImp.Font = this.Font;
            }
            if (this.LineBreakPosition != -1)
            {
                buttonImp.LineBreakPosition = this.LineBreakPosition;
            }
            buttonImp.TextAlignment = this.TextAlignment;
            buttonImp.Lines = this.Lines;
            buttonImp.LineBreak = this.LineBreak;
            buttonImp.AdjustFontSizeToWidth = this.AdjustFontSizeToWidth;
            buttonImp.MinimumScalingFactor = this.MinimumScalingFactor;

            foreach (ControlElementState state in Enum.GetValues(typeof(ControlElementState)))
            {
                buttonImp.SetTextColorForState(this.textColorDictionary[state], state);
                // When the base style has a gradient, per-state background colors are skipped, but
                // text colors are still applied.
                if (this.GradientInfo == null)
                {
                    buttonImp.SetBackgroundColorForState(this.backgroundColorDictionary[state], state);
                }
            }
        }

        /// <summary>
        /// Overwrites the color for a state that is already present and adds it otherwise.
        /// </summary>
        public void SetBackgroundColorForState(Color backgroundColor, ControlElementState state)
        {
            if (this.backgroundColorDictionary.ContainsKey(state))
            {
                this.backgroundColorDictionary[state] = backgroundColor;
                return;
            }
            this.backgroundColorDictionary.Add(state, backgroundColor);
        }

        public void SetTextColorForState(Color textColor, ControlElementState state)
        {
            if (this.textColorDictionary.ContainsKey(state))
            {
                this.textColorDictionary[state] = textColor;
                return;
            }
            this.textColorDictionary.Add(state, textColor);
        }

        private void SetupDefaultColor()
        {
            foreach (ControlElementState state in Enum.GetValues(typeof(ControlElementState)))
            {
                this.backgroundColorDictionary.Add(state, Cyrodor.UI.Graphic.Color.TRANSPARENT);
                this.textColorDictionary.Add(state, Cyrodor.UI.Graphic.Color.BLACK);
            }
        }
    }
}
