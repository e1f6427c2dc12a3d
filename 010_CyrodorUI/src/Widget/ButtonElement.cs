/*
 * Splits a text element's state between two implementors. Text and TextWidth go through an
 * ITextPropertyImp from PropertyImplementorFactory, while font, colours, line breaking, scaling
 * and alignment go through the base element's style implementor cast to IButtonStyleImplementor.
 * The protected constructor lets subclasses pass their own style implementor type, and Dispose
 * releases only the text implementor before the base cleanup.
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
    /// A text label (SCTextView); plain or attributed text, with the text style of its
    /// IButtonStyleImplementor.
    /// </summary>
    public class ButtonElement : UIElement, IButtonElement
    {
        private ITextPropertyImp textImp;

        /// <summary>
        /// Style here is the static ButtonElementStyle that hides UIElement.Style, not the base
        /// one.
        /// </summary>
        public ButtonElement() : this(Style)
        {
        }

        /// <summary>
        /// The public constructors fix the style implementor type to IButtonStyleImplementor.
        /// </summary>
        public ButtonElement(IUIElementStyleProxy style) : this(typeof(IButtonStyleImplementor), style)
        {
        }

        protected ButtonElement(Type styleImpType, IUIElementStyleProxy style) : base(styleImpType, style)
        {
            textImp = PropertyImplementorFactory.Instance.MakeProperty<ITextPropertyImp>(this);
        }

        /// <summary>
        /// A single instance, shared by every ButtonElement built with the parameterless
        /// constructor.
        /// </summary>
        public new static ButtonElementStyle Style { get; } = new ButtonElementStyle();

        public string Text
        {
            get => textImp.Text;
            set => textImp.Text = value;
        }

        /// <summary>
        /// Has no setter; the value comes from the text implementor.
        /// </summary>
        public int TextWidth => textImp.TextWidth;

        public Font Font
        {
            get => ButtonStyleImp.Font;
            set => ButtonStyleImp.Font = value;
        }

        public Color TextColor
        {
            get => ButtonStyleImp.TextColor;
            set => ButtonStyleImp.TextColor = value;
        }

        public bool AdjustFontSizeToWidth
        {
            get => ButtonStyleImp.AdjustFontSizeToWidth;
            set => ButtonStyleImp.AdjustFontSizeToWidth = value;
        }

        public LineBreak LineBreak
        {
            get => ButtonStyleImp.LineBreak;
            set => ButtonStyleImp.LineBreak = value;
        }

        public int LineBreakPosition
        {
            get => ButtonStyleImp.LineBreakPosition;
            set => ButtonStyleImp.LineBreakPosition = value;
        }

        public int Lines
        {
            get => ButtonStyleImp.Lines;
            set => ButtonStyleImp.Lines = value;
        }

        public float MinimumScalingFactor
        {
            get => ButtonStyleImp.MinimumScalingFactor;
            set => ButtonStyleImp.MinimumScalingFactor = value;
        }

        public TextAlignment TextAlignment
        {
            get => ButtonStyleImp.TextAlignment;
            set => ButtonStyleImp.TextAlignment = value;
        }

        public void SetBackgroundColorForState(Color backgroundColor, ControlElementState state)
        {
            ButtonStyleImp.SetBackgroundColorForState(backgroundColor, state);
        }

        public void SetTextColorForState(Color textColor, ControlElementState state)
        {
            ButtonStyleImp.SetTextColorForState(textColor, state);
        }

        /// <summary>
        /// The cast runs on each access and throws InvalidCastException if a subclass passed a
        /// style type whose implementor is not an IButtonStyleImplementor.
        /// </summary>
        private IButtonStyleImplementor ButtonStyleImp => (IButtonStyleImplementor)StyleImplementor;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Once it is nulled, Text and TextWidth throw NullReferenceException, while the
                // style properties still reach the base style implementor.
                textImp?.Dispose();
                textImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
