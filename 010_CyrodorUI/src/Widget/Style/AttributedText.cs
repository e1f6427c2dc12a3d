/*
 * Holds a string with a base set of text attributes, plus per-range overrides kept in a dictionary
 * keyed by Range. Font, IsUnderline and TextColor read and write straight through to the
 * TextAttributes object, so replacing TextAttributes changes what they return.
 */
using System.Collections.Generic;
using System.Collections.Immutable;

using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style.Interface;

namespace Cyrodor.UI.Widget.Style
{
    public class AttributedText : IAttributedTextStyle
    {
        private readonly Dictionary<Range, TextAttributes> attributeDictionary = new Dictionary<Range, TextAttributes>();

        public AttributedText(string text)
        {
            this.Text = text;
        }

        public AttributedText(string text, TextAttributes aTextAttributes)
        {
            this.Text = text;
            this.TextAttributes = aTextAttributes;
        }

        public float LineSpacingMultiplier { get; set; } = 1.0f;
        public TextAttributes TextAttributes { get; set; } = new TextAttributes();

        #region ITextCharacterProperty implementation

        public Font Font
        {
            get { return this.TextAttributes.Font; }
            set { this.TextAttributes.Font = value; }
        }

        public bool IsUnderline
        {
            get { return this.TextAttributes.IsUnderline; }
            set { this.TextAttributes.IsUnderline = value; }
        }

        public string Text { get; set; }

        public Color TextColor
        {
            get { return this.TextAttributes.TextColor; }
            set { this.TextAttributes.TextColor = value; }
        }

        #endregion

        /// <summary>
        /// A range that is already present gets its attributes replaced. Keys are matched by
        /// Range's own equality, so overlapping but unequal ranges are stored as separate entries.
        /// </summary>
        public void AddAttribute(Range range, TextAttributes attribute)
        {
            if (this.attributeDictionary.ContainsKey(range))
            {
                this.attributeDictionary[range] = attribute;
                return;
            }
            this.attributeDictionary.Add(range, attribute);
        }

        /// <summary>
        /// Returns a snapshot: later AddAttribute calls do not change a dictionary that was already
        /// returned.
        /// </summary>
        public ImmutableDictionary<Range, TextAttributes> GetAttributes()
        {
            return this.attributeDictionary.ToImmutableDictionary();
        }
    }
}
