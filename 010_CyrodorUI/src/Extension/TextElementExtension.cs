/*
 * Builds AttributedText for a text element. The base font and colour come from the element, and
 * one shared style is applied to the first occurrence of each fragment.
 */
using System;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;
using Range = Cyrodor.UI.Graphic.Range;

namespace Cyrodor.UI.Extension
{
    public static class TextElementExtension
    {
        public static void CopyTextStyleTo(this ITextElement textElement,
                                           AttributedText attributedText)
        {
            attributedText.Font = textElement.Font;
            attributedText.TextColor = textElement.TextColor;
        }

        public static AttributedText MakeAttributedText(this ITextElement textElement,
                                                        String fullString,
                                                        String[] fragments,
                                                        TextAttributes fragmentStyle)
        {
            AttributedText attributedString = new AttributedText(fullString);
            textElement.CopyTextStyleTo(attributedString);
            foreach (String fragment in fragments)
            {
                // Ordinal search finds only the first occurrence, so in "a-b-a" the fragment "a"
                // styles start 0 length 1. A missing fragment gives -1 and is skipped by the check
                // below.
                Range fragmentRange =
                    new Range(fullString.IndexOf(fragment, StringComparison.Ordinal),
                              fragment.Length);
                if (fragmentRange.Start >= 0)
                {
                    attributedString.AddAttribute(fragmentRange, fragmentStyle);
                }
            }
            return attributedString;
        }
    }
}
