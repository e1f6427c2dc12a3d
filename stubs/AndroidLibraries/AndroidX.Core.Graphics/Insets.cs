// Stand-in for AndroidX.Core.Graphics.Insets: four inset sizes in pixels.
namespace AndroidX.Core.Graphics
{
    public sealed partial class Insets : global::Java.Lang.Object
    {
        public static readonly Insets None = Of(0, 0, 0, 0);

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }

        /// <summary>
        /// These insets compare by reference here, whereas AndroidX Insets compares the four
        /// values.
        /// </summary>
        public static Insets Of(int left, int top, int right, int bottom) => new Insets { Left = left, Top = top, Right = right, Bottom = bottom };
    }
}
