// Stand-in for Android.Graphics.PorterDuff: its blending modes.
namespace Android.Graphics
{
    public partial class PorterDuff : Java.Lang.Object
    {
        public sealed partial class Mode : Java.Lang.Object
        {
            private Mode(string name) { Name = name; }
            public string Name { get; }
            public static readonly Mode SrcAtop = new Mode("SRC_ATOP");
            public static readonly Mode SrcIn = new Mode("SRC_IN");
            public static readonly Mode Multiply = new Mode("MULTIPLY");
        }
    }
}
