// Stand-in for Android.Text.StaticLayout: breaks the text into lines by the stand-in metrics of Paint (each character half the text size wide, a line as tall as the text size).
using System;
using System.Linq;

namespace Android.Text
{
    public partial class StaticLayout : Layout
    {
        public StaticLayout(Java.Lang.ICharSequence source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
        {
            Text = source;
            var charWidth = Math.Max(paint.TextSize / 2f, 0.01f);
            var perLine = Math.Max(1, (int)Math.Floor(width / charWidth));
            foreach (var paragraph in (source?.ToString() ?? string.Empty).Split('\n'))
            {
                for (var start = 0; start == 0 || start < paragraph.Length; start += perLine)
                    Lines.Add(paragraph.Substring(start, Math.Min(perLine, paragraph.Length - start)));
            }
            Width = (int)Math.Ceiling(Lines.Max(line => line.Length) * charWidth);
            Height = (int)Math.Ceiling(Lines.Count * paint.TextSize);
        }

        public StaticLayout(string source, TextPaint paint, int width, Alignment align, float spacingmult, float spacingadd, bool includepad)
            : this(new SpannableStringBuilder(source), paint, width, align, spacingmult, spacingadd, includepad)
        {
        }

        public sealed class Builder : Java.Lang.Object
        {
            private Java.Lang.ICharSequence source;
            private TextPaint paint;
            private int width;
            private Alignment alignment = Alignment.AlignNormal;

            public static Builder Obtain(Java.Lang.ICharSequence source, int start, int end, TextPaint paint, int width)
            {
                return new Builder { source = new SpannableStringBuilder(source?.ToString().Substring(start, end - start)), paint = paint, width = width };
            }

            public Builder SetAlignment(Alignment alignment)
            {
                this.alignment = alignment;
                return this;
            }

            /// <summary>
            /// Line spacing and padding are ignored here, while Android applies them to the line
            /// heights.
            /// </summary>
            public Builder SetLineSpacing(float spacingAdd, float spacingMult) => this;

            public Builder SetIncludePad(bool includePad) => this;

            public StaticLayout Build() => new StaticLayout(source, paint, width, alignment, 1f, 0f, true);
        }
    }
}
