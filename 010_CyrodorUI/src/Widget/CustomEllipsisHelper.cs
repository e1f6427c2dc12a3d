/*
 * Measures a TextView's text with a StaticLayout. When the text overflows the height or the
 * TextView's line limit at the given width, it puts "..." at LineBreakPosition and removes
 * characters before it until the layout fits. The owning view calls MeasureForCustomLineBreak
 * while measuring. A null result means the helper declined and normal measurement applies;
 * otherwise TextLayout holds the final layout. Setting LineBreakPosition to -1 turns the helper
 * off and disposes that layout.
 */
using System;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style;
using StaticLayout = Android.Text.StaticLayout;

namespace Cyrodor.UI.Widget
{
    public class CustomEllipsisHelper : IDisposable
    {
        private TextView textView;
        /// <summary>
        /// -1 means no custom break position is set.
        /// </summary>
        private int linebreakPosition = -1;

        public CustomEllipsisHelper(TextView aTextView)
        {
            textView = aTextView;
        }

        public bool IsActive => LineBreakPosition != -1 && textView.LayoutParameters?.Width != ViewGroup.LayoutParams.WrapContent;

        public AttributedText AttributedText { get; set; }

        public int LineBreakPosition
        {
            get => linebreakPosition;

            set
            {
                linebreakPosition = value;
                if (value == -1)
                {
                    TextLayout?.Dispose();
                    TextLayout = null;
                }
            }
        }

        public Layout TextLayout { get; private set; }

        public void Dispose()
        {
            TextLayout?.Dispose();
            TextLayout = null;
            textView = null;
        }

        public Size? MeasureForCustomLineBreak(int widthMeasureSpec, int heightMeasureSpec)
        {
            var widthMode = View.MeasureSpec.GetMode(widthMeasureSpec);
            var widthSize = View.MeasureSpec.GetSize(widthMeasureSpec);
            // An unspecified or wrap_content width gives no fixed width to break the text against,
            // so the helper returns null.
            if (widthMode == MeasureSpecMode.Unspecified || textView.LayoutParameters.Width == ViewGroup.LayoutParams.WrapContent)
            {
                return null;
            }

            var heightSize = View.MeasureSpec.GetSize(heightMeasureSpec);
            var heightMode = View.MeasureSpec.GetMode(heightMeasureSpec);
            var widthNoPadding = widthSize - textView.CompoundPaddingLeft - textView.CompoundPaddingRight;
            var heightNoPadding = heightSize - textView.CompoundPaddingTop - textView.CompoundPaddingBottom;
            // Padding can leave no room, and a zero text size cannot be laid out; both cases
            // return null.
            if (heightNoPadding <= 0 || widthNoPadding <= 0 || textView.TextSize <= 0)
            {
                return null;
            }

            // Without a height limit, only MaxLineCount can make the text overflow.
            heightNoPadding = heightMode == MeasureSpecMode.Unspecified ? int.MaxValue : heightNoPadding;

            AdjustTextToIncludeCustomEllipsis(widthNoPadding, heightNoPadding);

            // Exactly keeps the spec size. Otherwise the size is the layout size plus compound
            // padding, raised to the minimum size and, under AtMost, capped at the spec. For
            // example, an AtMost height of 300 with a 280 px layout and 20 px of padding at top
            // and bottom gives 320, which is capped to 300.
            var measuredHeight = heightMode == MeasureSpecMode.Exactly ? heightSize :
                TextLayout.Height + textView.CompoundPaddingTop + textView.CompoundPaddingBottom;

            var measuredWidth = widthMode == MeasureSpecMode.Exactly ? widthSize :
                TextLayout.Width + textView.CompoundPaddingLeft + textView.CompoundPaddingRight;

            measuredHeight = Math.Max(measuredHeight, textView.MinimumHeight);
            measuredWidth = Math.Max(measuredWidth, textView.MinimumWidth);

            if (heightMode == MeasureSpecMode.AtMost)
            {
                measuredHeight = Math.Min(measuredHeight, heightSize);
            }

            if (widthMode == MeasureSpecMode.AtMost)
            {
                measuredWidth = Math.Min(measuredWidth, widthSize);
            }

            return new Size(measuredWidth, measuredHeight);
        }

        private Layout.Alignment LayoutAlignment
        {
            get
            {
                var gravityFlags = textView.Gravity;
                // Left maps to normal alignment and Right to opposite alignment; any other
                // gravity, including center, gives centered text.
                if (gravityFlags.HasFlag(GravityFlags.Left))
                {
                    return Layout.Alignment.AlignNormal;
                }

                if (gravityFlags.HasFlag(GravityFlags.Right))
                {
                    return Layout.Alignment.AlignOpposite;
                }

                return Layout.Alignment.AlignCenter;
            }
        }

        private int MaxLineCount
        {
            get
            {
                var maxLines = textView.MaxLines;
                // 0 or -1 (height limited in pixels) is treated as no line limit.
                return maxLines > 0 ? maxLines : int.MaxValue;
            }
        }

        private void AdjustTextToIncludeCustomEllipsis(int width, int height)
        {
            IEditable actualText;
            if (AttributedText != null)
            {
                actualText = AttributedText.ToNative();
            }
            else
            {
                actualText = new SpannableStringBuilder();
                actualText.Append(textView.Text);
            }

            TextLayout = CreateStaticLayout(actualText, width);
            // Text shorter than LineBreakPosition, or text that already fits, keeps its first
            // layout unchanged.
            if (actualText.Length() >= LineBreakPosition)
            {
                if (TextLayout.Height > height || TextLayout.LineCount > MaxLineCount)
                {
                    // Inserting "..." at LineBreakPosition - 1 and then deleting one character
                    // three places later replaces the character at that index with the ellipsis.
                    // With LineBreakPosition 10, the dots take indexes 9 to 11, and the old
                    // character at index 9, now moved to 12, is removed.
                    actualText = actualText.Insert(LineBreakPosition - 1, "...");

                    actualText = actualText.Delete(LineBreakPosition + "...".Length - 1,
                        LineBreakPosition + "...".Length);

                    TextLayout.Dispose();
                    TextLayout = CreateStaticLayout(actualText, width);

                    // Each pass deletes the character just before the ellipsis and lays the text
                    // out again. It stops once the text fits, or after LineBreakPosition - 1
                    // deletions, when nothing is left before the dots; the text after the dots is
                    // kept.
                    var i = 0;
                    while ((TextLayout.Height > height || TextLayout.LineCount > MaxLineCount) && i < LineBreakPosition - 1)
                    {
                        i++;

                        actualText = actualText.Delete(LineBreakPosition - 1 - i, LineBreakPosition - i);

                        TextLayout.Dispose();
                        TextLayout = CreateStaticLayout(actualText, width);
                    }
                }
            }
        }

        private StaticLayout CreateStaticLayout(IEditable text, int width)
        {
            // StaticLayout.Builder exists from API 23; older versions use the constructor with the
            // same settings. The builder takes line spacing extra before the multiplier, while the
            // constructor takes the multiplier first.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                return StaticLayout.Builder.Obtain(text, 0, text.Length(), textView.Paint, width)
                    .SetAlignment(LayoutAlignment)
                    .SetLineSpacing(textView.LineSpacingExtra, textView.LineSpacingMultiplier)
                    .SetIncludePad(textView.IncludeFontPadding)
                    .Build();

            }

            return new StaticLayout(
                text,
                textView.Paint,
                width,
                LayoutAlignment,
                textView.LineSpacingMultiplier,
                textView.LineSpacingExtra,
                textView.IncludeFontPadding);
        }
    }
}
