// Stand-in for Android.Text.TextUtils (TruncateAt).
namespace Android.Text
{
    public partial class TextUtils : Java.Lang.Object
    {
        public sealed class TruncateAt : Java.Lang.Object
        {
            private TruncateAt(string name) { Name = name; }
            public string Name { get; }
            public static readonly TruncateAt Start = new TruncateAt("START");
            public static readonly TruncateAt Middle = new TruncateAt("MIDDLE");
            public static readonly TruncateAt End = new TruncateAt("END");
            public static readonly TruncateAt Marquee = new TruncateAt("MARQUEE");
            public override string ToString() => Name;
        }
    }
}
