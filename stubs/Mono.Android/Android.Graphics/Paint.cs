// Stand-in for Android.Graphics.Paint: colour, style, stroke width, text size and typeface.
namespace Android.Graphics
{
    public partial class Paint : Java.Lang.Object
    {
        public Paint() { }
        public Paint(Paint paint)
        {
            Color = paint.Color;
            StrokeWidth = paint.StrokeWidth;
            TextSize = paint.TextSize;
            AntiAlias = paint.AntiAlias;
            Typeface = paint.Typeface;
            paintStyle = paint.paintStyle;
        }

        private Style paintStyle = Style.Fill;

        public Color Color { get; set; } = Color.Black;
        public float StrokeWidth { get; set; }
        public float TextSize { get; set; } = 12f;
        public bool AntiAlias { get; set; }
        public Typeface Typeface { get; private set; }

        public Style GetStyle() => paintStyle;
        public void SetStyle(Style style) => paintStyle = style;
        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;

        /// <summary>Stand-in text metrics: every character is half the text size wide.</summary>
        public float MeasureText(string text) => (text?.Length ?? 0) * TextSize / 2f;

        public sealed class Style : Java.Lang.Object
        {
            private Style(string name) { Name = name; }
            public string Name { get; }
            public static readonly Style Fill = new Style("FILL");
            public static readonly Style Stroke = new Style("STROKE");
            public static readonly Style FillAndStroke = new Style("FILL_AND_STROKE");
        }
    }
}
