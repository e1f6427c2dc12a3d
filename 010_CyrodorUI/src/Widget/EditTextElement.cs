/*
 * Wraps a native text input behind the element API and splits its members between two helpers.
 * Content and behaviour (hint, text, return callback, measured width, change callback) go to a
 * property implementor that PropertyImplementorFactory builds in the constructor. Look and
 * keyboard settings go to the style implementor held by the base class, reached through a cast.
 * This class keeps no copies, so every getter reads the helper's current value. Dispose releases
 * the property implementor before the base disposal runs.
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
    /// A text input (EditText).
    /// </summary>
    public class EditTextElement : UIElement, IEditTextProperty, IEditTextStyle
    {
        /// <summary>
        /// Created in the constructor and cleared in Dispose, so the members that forward to it can
        /// only be used between those two points.
        /// </summary>
        private IEditTextPropertyImp editTextImp;

        /// <summary>
        /// Passes this class's own static Style, which hides UIElement.Style, so every instance
        /// built without an argument shares one EditTextElementStyle.
        /// </summary>
        public EditTextElement() : this(Style)
        {
        }

        /// <summary>
        /// The implementor interface given to the base must match the cast in EditTextStyleImp
        /// below, or that cast throws on the first style access.
        /// </summary>
        public EditTextElement(IUIElementStyleProxy style) : base(typeof(IEditTextStyleImplementor), style)
        {
            editTextImp = PropertyImplementorFactory.Instance.MakeProperty<IEditTextPropertyImp>(this);
        }

        public new static EditTextElementStyle Style { get; } = new EditTextElementStyle();

        public string Hint
        {
            get => editTextImp.Hint;
            set => editTextImp.Hint = value;
        }

        public Action OnReturnAction
        {
            get => editTextImp.OnReturnAction;
            set => editTextImp.OnReturnAction = value;
        }

        public string Text
        {
            get => editTextImp.Text;
            set => editTextImp.Text = value;
        }

        /// <summary>
        /// Read-only: the width comes from the implementor and cannot be set here.
        /// </summary>
        public int TextWidth => editTextImp.TextWidth;

        public Font Font
        {
            get => EditTextStyleImp.Font;
            set => EditTextStyleImp.Font = value;
        }

        public Color TextColor
        {
            get => EditTextStyleImp.TextColor;
            set => EditTextStyleImp.TextColor = value;
        }

        public bool AdjustFontSizeToWidth
        {
            get => EditTextStyleImp.AdjustFontSizeToWidth;
            set => EditTextStyleImp.AdjustFontSizeToWidth = value;
        }

        public LineBreak LineBreak
        {
            get => EditTextStyleImp.LineBreak;
            set => EditTextStyleImp.LineBreak = value;
        }

        public int LineBreakPosition
        {
            get => EditTextStyleImp.LineBreakPosition;
            set => EditTextStyleImp.LineBreakPosition = value;
        }

        public int Lines
        {
            get => EditTextStyleImp.Lines;
            set => EditTextStyleImp.Lines = value;
        }

        public float MinimumScalingFactor
        {
            get => EditTextStyleImp.MinimumScalingFactor;
            set => EditTextStyleImp.MinimumScalingFactor = value;
        }

        public TextAlignment TextAlignment
        {
            get => EditTextStyleImp.TextAlignment;
            set => EditTextStyleImp.TextAlignment = value;
        }

        public bool AllCaps
        {
            get => EditTextStyleImp.AllCaps;
            set => EditTextStyleImp.AllCaps = value;
        }

        public bool AllowOnlyAlphanumericCharacters
        {
            get => EditTextStyleImp.AllowOnlyAlphanumericCharacters;
            set => EditTextStyleImp.AllowOnlyAlphanumericCharacters = value;
        }

        public Color HintColor
        {
            get => EditTextStyleImp.HintColor;
            set => EditTextStyleImp.HintColor = value;
        }

        public KeyboardAppearance KeyboardAppearance
        {
            get => EditTextStyleImp.KeyboardAppearance;
            set => EditTextStyleImp.KeyboardAppearance = value;
        }

        public KeyboardReturnType KeyboardReturnType
        {
            get => EditTextStyleImp.KeyboardReturnType;
            set => EditTextStyleImp.KeyboardReturnType = value;
        }

        public KeyboardType KeyboardType
        {
            get => EditTextStyleImp.KeyboardType;
            set => EditTextStyleImp.KeyboardType = value;
        }

        public int MaxCharacter
        {
            get => EditTextStyleImp.MaxCharacter;
            set => EditTextStyleImp.MaxCharacter = value;
        }

        /// <summary>
        /// Casts on every access instead of caching, and throws InvalidCastException if
        /// StyleImplementor is not an IEditTextStyleImplementor.
        /// </summary>
        private IEditTextStyleImplementor EditTextStyleImp => (IEditTextStyleImplementor)StyleImplementor;

        public void SetAfterTextChanged(Action<string> editAction)
        {
            editTextImp.SetAfterTextChanged(editAction);
        }

        /// <summary>
        /// The implementor is disposed and cleared only on an explicit Dispose, and the null check
        /// skips it on a repeated call. The base disposal runs in every case, and it runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                editTextImp?.Dispose();
                editTextImp = null;
            }
            base.Dispose(disposing);
        }
    }
}
