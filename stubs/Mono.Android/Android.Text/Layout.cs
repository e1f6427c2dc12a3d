// Stand-in for Android.Text.Layout: lines of text laid out in a width; Draw writes each line on the canvas.
using System.Collections.Generic;
using Android.Graphics;

namespace Android.Text
{
    public abstract partial class Layout : Java.Lang.Object
    {
        protected List<string> Lines { get; } = new List<string>();

        public Java.Lang.ICharSequence Text { get; protected set; }
        public int Width { get; protected set; }
        public int Height { get; protected set; }
        public int LineCount => Lines.Count;

        public void Draw(Canvas canvas)
        {
            // Every line is drawn at the origin with no paint, unlike Android, which places each
            // line at its own baseline.
            foreach (var line in Lines)
                canvas.DrawText(line, 0, 0, null);
        }

        public sealed class Alignment : Java.Lang.Object
        {
            private Alignment(string name) { Name = name; }
            public string Name { get; }
            public static readonly Alignment AlignNormal = new Alignment("ALIGN_NORMAL");
            public static readonly Alignment AlignOpposite = new Alignment("ALIGN_OPPOSITE");
            public static readonly Alignment AlignCenter = new Alignment("ALIGN_CENTER");
        }
    }
}
