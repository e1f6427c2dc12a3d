/*
 * Builds a StaticLayout of a TextView's current text at a chosen size and width, so the text can
 * be measured without changing the view.
 */
using Android.Text;
using Android.Widget;
using Android.Text.Style;

namespace Cyrodor.UI.Extension
{
    public static class TextViewExtension
    {
        public static StaticLayout GetTextLayout(this TextView textView, TextPaint paint, int width, float textSize)
        {
            // Only a copy of the paint gets the new size, so the caller's paint keeps its own.
            paint = new TextPaint(paint)
            {
                TextSize = textSize
            };

            // Line spacing and font padding come from the view, so the layout matches how the view
            // would lay out the text.
            var layout = new StaticLayout(textView.Text, paint, width, Layout.Alignment.AlignNormal, textView.LineSpacingMultiplier, textView.LineSpacingExtra, textView.IncludeFontPadding);

            return layout;
        }
    }
}
