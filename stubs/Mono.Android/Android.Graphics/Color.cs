// Stand-in for Android.Graphics.Color: an ARGB colour value.
namespace Android.Graphics
{
    public partial struct Color
    {
        private readonly int argb;

        public Color(int argb) { this.argb = argb; }
        public Color(int r, int g, int b) : this(r, g, b, 255) { }
        public Color(int r, int g, int b, int a) { argb = (a & 0xFF) << 24 | (r & 0xFF) << 16 | (g & 0xFF) << 8 | (b & 0xFF); }
        public Color(byte r, byte g, byte b, byte a) : this((int)r, g, b, a) { }

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public int ToArgb() => argb;

        public static Color Black => new Color(0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Gray => new Color(0x88, 0x88, 0x88);
        public static Color Transparent => new Color(0);

        public static implicit operator int(Color color) => color.argb;

        public override string ToString() => $"#{(uint)argb:X8}";
    }
}
