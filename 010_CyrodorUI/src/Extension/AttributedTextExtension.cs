/*
 * Converts an AttributedText into an Android SpannableStringBuilder that holds its text and
 * styling spans. ToNative appends the text and applies spans for each explicitly attributed range.
 * It then uses RangeExtension.SplitByRemoving to find the stretches those ranges leave uncovered
 * and gives them the text-wide TextAttributes. The result is that each character is styled by its
 * own range or by the default.
 */
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Object = Java.Lang.Object;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Utils;
using Cyrodor.UI.Widget;
using Cyrodor.UI.Widget.Style;
using Math = System.Math;
using Range = Cyrodor.UI.Graphic.Range;

namespace Cyrodor.UI.Extension
{
    public static class AttributedTextExtension
    {
        public static SpannableStringBuilder ToNative(this AttributedText attributedText)
        {
            SpannableStringBuilder stringBuilder = new SpannableStringBuilder();
            stringBuilder.Append(attributedText.Text);

            // Collects the explicit ranges so the default attributes below go only to the
            // stretches they leave uncovered; SplitByRemoving sorts this local list in place.
            List<Range> attributedRanges = new List<Range>();

            foreach (KeyValuePair<Range, TextAttributes> keyValuePair in attributedText
                         .GetAttributes())
            {
                attributedRanges.Add(keyValuePair.Key);
                LoadAttributeToBuilder(keyValuePair, stringBuilder);
            }

            foreach (Range range in new Range(0, attributedText.Text.Length).SplitByRemoving(
                         attributedRanges))
                LoadAttributeToBuilder(
                    new KeyValuePair<Range, TextAttributes>(range, attributedText.TextAttributes),
                    stringBuilder);

            return stringBuilder;
        }

        /// <summary>
        /// Adds spans for one range, and a null TextAttributes adds nothing. All spans are
        /// InclusiveInclusive, so text later inserted at either edge of a range takes on its style.
        /// </summary>
        private static void LoadAttributeToBuilder(KeyValuePair<Range, TextAttributes> keyValuePair,
                                                   SpannableStringBuilder stringBuilder)
        {
            Range range = keyValuePair.Key;

            int start = range.Start,
                end = range.End;

            TextAttributes value = keyValuePair.Value;
            if (value == null)
            {
                return;
            }

            Font font = value.Font;
            if (font != null)
            {
                // A non-system font is applied through CustomFontSpan with its loaded Typeface,
                // while a system font is applied only by family name through TypefaceSpan. Style
                // and size spans follow for both.
                stringBuilder.SetSpan(
                    !font.IsSystemFont
                        ? (Object)new CustomFontSpan(font.FontFamily, font.ToNative())
                        : new TypefaceSpan(Font.GetFamily(font)),
                    start, end, SpanTypes.InclusiveInclusive);
                stringBuilder.SetSpan(
                    new StyleSpan(Font.GetTypefaceStyle(font)),
                    start, end, SpanTypes.InclusiveInclusive);
                // AbsoluteSizeSpan takes pixels, so the font size in dp is converted and rounded.
                stringBuilder.SetSpan(
                    new AbsoluteSizeSpan((int)Math.Round(AndroidUtils.ConvertDpToPixels(value.Font.FontSize))),
                    start, end, SpanTypes.InclusiveInclusive);
            }

            // Text colour is set even when no font is given.
            stringBuilder.SetSpan(
                new ForegroundColorSpan(value.TextColor.ToNative()),
                start, end, SpanTypes.InclusiveInclusive);

            if (value.IsUnderline)
            {
                stringBuilder.SetSpan(new UnderlineSpan(),
                                      start, end, SpanTypes.InclusiveInclusive);
            }
        }
    }
}
