/*
 * Applies text style values to the element's native TextView. Font, the auto-size flag and the
 * minimum scaling factor all feed ApplyAutoSize. That method reconfigures auto-sizing from the
 * current values whenever any of them changes, so they can be set in any order. Line-break and
 * alignment changes arrive through the base class hooks and map onto Ellipsize and Gravity.
 */
using System;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Cyrodor.UI.Extension;
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;
using Cyrodor.UI.Widget.Style.Interface;

namespace Cyrodor.UI.Widget.Style
{
    /// <summary>
    /// Text style of a TextView: font and size (dp), colour, line count (0 = no limit), where the
    /// text is cut (ellipsis), alignment, and shrinking the font to fit the width.
    /// </summary>
    public class TextStyleImp : TextStyleBaseImp
    {
        private Font font;
        private Color textColor = Color.BLACK;
        private int lines;
        private int lineBreakPosition = TextElementStyle.LINEBREAK_POSITION_DISABLED;
        private bool adjustFontSizeToWidth;
        private float minimumScalingFactor;

        public override bool AdjustFontSizeToWidth
        {
            get => adjustFontSizeToWidth;
            set
            {
                adjustFontSizeToWidth = value;
                ApplyAutoSize();
            }
        }

        public override Font Font
        {
            get => font;
            set
            {
                font = value;
                // A null font is stored but nothing is pushed: the view keeps its previous
                // typeface, text size and auto-size setting.
                if (font == null)
                    return;
                NativeTextView.Typeface = font.NativeFont;
                NativeTextView.SetTextSize(ComplexUnitType.Dip, font.FontSize);
                ApplyAutoSize();
            }
        }

        public override int LineBreakPosition
        {
            get => lineBreakPosition;
            set
            {
                lineBreakPosition = value;
                // The cut-off position is forwarded only when the native view is an SCTextView;
                // for any other TextView it is just stored.
                if (NativeTextView is SCTextView textView)
                    textView.LineBreakPosition = value;
            }
        }

        public override int Lines
        {
            get => lines;
            set
            {
                lines = value;
                // Zero or a negative count lifts the limit; for example, Lines = 0 calls
                // SetMaxLines(int.MaxValue).
                NativeTextView.SetMaxLines(value > 0 ? value : int.MaxValue);
            }
        }

        public override float MinimumScalingFactor
        {
            get => minimumScalingFactor;
            set
            {
                minimumScalingFactor = value;
                ApplyAutoSize();
            }
        }

        public override Color TextColor
        {
            get => textColor;
            set
            {
                textColor = value;
                NativeTextView.SetTextColor(value.ToNative());
            }
        }

        protected TextView NativeTextView => (TextView)((INativeProperty)Element).NativeElement;

        protected override void OnLineBreakChanged(LineBreak lineBreak)
        {
            // Any LineBreak value other than End, Middle or Start turns ellipsizing off.
            switch (lineBreak)
            {
                case LineBreak.End:
                    NativeTextView.Ellipsize = TextUtils.TruncateAt.End;
                    break;
                case LineBreak.Middle:
                    NativeTextView.Ellipsize = TextUtils.TruncateAt.Middle;
                    break;
                case LineBreak.Start:
                    NativeTextView.Ellipsize = TextUtils.TruncateAt.Start;
                    break;
                default:
                    NativeTextView.Ellipsize = null;
                    break;
            }
        }

        protected override void OnTextAlignementChanged(TextAlignment textAlignment)
        {
            // Left is checked before Right and Top before Bottom, so a value carrying both flags
            // on an axis gets Left or Top. With neither flag on an axis, the text is centred on
            // that axis.
            var horizontal = textAlignment.HasFlag(TextAlignment.Left) ? GravityFlags.Left
                : textAlignment.HasFlag(TextAlignment.Right) ? GravityFlags.Right : GravityFlags.CenterHorizontal;
            var vertical = textAlignment.HasFlag(TextAlignment.Top) ? GravityFlags.Top
                : textAlignment.HasFlag(TextAlignment.Bottom) ? GravityFlags.Bottom : GravityFlags.CenterVertical;
            NativeTextView.Gravity = horizontal | vertical;
        }

        private void ApplyAutoSize()
        {
            // Auto-sizing is turned off when the flag is false or when no font has been set.
            if (!adjustFontSizeToWidth || font == null)
            {
                NativeTextView.SetAutoSizeTextTypeWithDefaults(AutoSizeTextType.None);
                return;
            }
            // The lower bound is the font size times the factor, floored and at least 1, and the
            // upper bound is the font size but never below the lower bound. For size 20 and factor
            // 0.5 this gives 10 to 20 dip in 1-dip steps. Factor 0, the default, gives 1 to 20,
            // and factor 1.5 on size 10 gives 15 to 15.
            var minimumSize = Math.Max(1, (int)Math.Floor(font.FontSize * minimumScalingFactor));
            NativeTextView.SetAutoSizeTextTypeUniformWithConfiguration(minimumSize, Math.Max(minimumSize, font.FontSize), 1, (int)ComplexUnitType.Dip);
        }
    }
}
