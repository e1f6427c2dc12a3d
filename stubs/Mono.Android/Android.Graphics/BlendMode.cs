// Stand-in for Android.Graphics.BlendMode: blending modes (API 29).
namespace Android.Graphics
{
    public sealed partial class BlendMode : Java.Lang.Object
    {
        private BlendMode(string name) { Name = name; }
        public string Name { get; }
        /// <summary>
        /// Only three of Android's blend modes exist here.
        /// </summary>
        public static readonly BlendMode SrcAtop = new BlendMode("SRC_ATOP");
        public static readonly BlendMode SrcIn = new BlendMode("SRC_IN");
        public static readonly BlendMode Multiply = new BlendMode("MULTIPLY");
    }
}
