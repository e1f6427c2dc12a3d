/*
 * A UI element whose text content goes through its own text property implementors. Its font,
 * colour, size-fitting, line and alignment settings are passed on to the element's style
 * implementor, cast to ITextStyleImplementor. The property implementors are made after the base
 * constructor, so the native view and style implementor already exist. Both are disposed before
 * the base class disposes the rest.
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
    /// ITextStyleImplementor.
    /// </summary>
    public class TextElement : UIElement, ITextElement, IAttributedTextProperty
    {
        private ITextPropertyImp textImp;
        private IAttributedTextPropertyImp attributedTextImp;

        /// <summary>
        /// Style here is TextElement's own static TextElementStyle, which hides UIElement.Style, so
        /// a default TextElement gets the text style.
        /// </summary>
        public TextElement() : this(Style)
        {
        }

        public TextElement(IUIElementStyleProxy style) : this(typeof(ITextStyleImplementor), style)
        {
        }

        /// <summary>
        /// Subclasses can pass another style implementor type, but the cast in TextStyleImp only
        /// works if the resolved service implements ITextStyleImplementor.
        /// </summary>
        protected TextElement(Type styleImpType, IUIElementStyleProxy style) : base(styleImpType, style)
        {
            textImp = PropertyImplementorFactory.Instance.MakeProperty<ITextPropertyImp>(this);
            attributedTextImp = PropertyImplementorFactory.Instance.MakeProperty<IAttributedTextPropertyImp>(this);
        }

        public new static TextElementStyle Style { get; } = new TextElementStyle();

        public string Text
        {
            get => textImp.Text;
            set => textImp.Text = value;
        }

        /// <summary>
        /// The text width comes from the text property implementor, not from the style.
        /// </summary>
        public int TextWidth => textImp.TextWidth;

        /// <summary>
        /// Write-only: the attributed text can't be read back through this element.
        /// </summary>
        public AttributedText AttributedText
        {
            set => attributedTextImp.AttributedText = value;
        }

        public Font Font
        {
            get => TextStyleImp.Font;
            set => TextStyleImp.Font = value;
        }

        public Color TextColor
        {
            get => TextStyleImp.TextColor;
            set => TextStyleImp.TextColor = value;
        }

        public bool AdjustFontSizeToWidth
        {
            get => TextStyleImp.AdjustFontSizeToWidth;
            set => TextStyleImp.AdjustFontSizeToWidth = value;
        }

        public LineBreak LineBreak
        {
            get => TextStyleImp.LineBreak;
            set => TextStyleImp.LineBreak = value;
        }

        public int LineBreakPosition
        {
            get => TextStyleImp.LineBreakPosition;
            set => TextStyleImp.LineBreakPosition = value;
        }

        public int Lines
        {
            get => TextStyleImp.Lines;
            set => TextStyleImp.Lines = value;
        }

        public float MinimumScalingFactor
        {
            get => TextStyleImp.MinimumScalingFactor;
            set => TextStyleImp.MinimumScalingFactor = value;
        }

        public TextAlignment TextAlignment
        {
            get => TextStyleImp.TextAlignment;
            set => TextStyleImp.TextAlignment = value;
        }

        /// <summary>
        /// Cast on every access; it throws InvalidCastException if the style implementor is not an
        /// ITextStyleImplementor.
        /// </summary>
        private ITextStyleImplementor TextStyleImp => (ITextStyleImplementor)StyleImplementor;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                textImp?.Dispose();
                textImp = null;
                attributedTextImp?.Dispose();
                attributedTextImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
