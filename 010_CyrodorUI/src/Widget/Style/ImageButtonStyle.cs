/*
 * Keeps one background color per ControlElementState for an image button and applies them to an
 * IImageButtonStyleImplementor after the base style. The constructor seeds every state with
 * transparent, so ApplyToImplementor can read each enum value without checking the key.
 * SetBackgroundColorForState then overwrites or adds an entry.
 */
using System;
using System.Collections.Generic;

using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style.Interface;
using Cyrodor.UI.Widget.Style.Interface.Implementor;

namespace Cyrodor.UI.Widget.Style
{
    public class ImageButtonStyle : UIElementStyle, IImageButtonStyle
    {
        private readonly Dictionary<ControlElementState, Color> backgroundColorDictionary = new Dictionary<ControlElementState, Color>();

        public ImageButtonStyle()
        {
            this.SetupDefaultColor();
        }

        public override void ApplyToImplementor(IUIElementStyleImplementor implementor)
        {
            base.ApplyToImplementor(implementor);
            // Throws InvalidCastException for an implementor of another kind.
            var buttonImp = (IImageButtonStyleImplementor) implementor;

            foreach (ControlElementState state in Enum.GetValues(typeof(ControlElementState)))
            {
                // Unlike in ButtonElementStyle, the colors are set even when a gradient is
                // configured.
                buttonImp.SetBackgroundColorForState(this.backgroundColorDictionary[state], state);
            }
        }

        public void SetBackgroundColorForState(Color backgroundColor, ControlElementState state)
        {
            if (this.backgroundColorDictionary.ContainsKey(state))
            {
                this.backgroundColorDictionary[state] = backgroundColor;
                return;
            }
            this.backgroundColorDictionary.Add(state, backgroundColor);
        }

        private void SetupDefaultColor()
        {
            foreach (ControlElementState state in Enum.GetValues(typeof(ControlElementState)))
            {
                this.backgroundColorDictionary.Add(state, Cyrodor.UI.Graphic.Color.TRANSPARENT);
            }
        }
    }
}
