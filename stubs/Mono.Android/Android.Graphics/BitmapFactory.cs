// Stand-in for Android.Graphics.BitmapFactory: decodes a PNG, GIF or JPEG's size from its header; a resource
// decodes to a 1x1 bitmap (the placeholder drawables are blank).
namespace Android.Graphics
{
    public partial class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => new Bitmap(1, 1);

        /// <summary>Null when the bytes are no image, as on Android.</summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var d = new System.ReadOnlySpan<byte>(data, offset, length);
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
                return new Bitmap(BigEndian(d, 16), BigEndian(d, 20));
            if (d.Length >= 10 && d[0] == 'G' && d[1] == 'I' && d[2] == 'F')
                return new Bitmap(d[6] | d[7] << 8, d[8] | d[9] << 8);
            if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                for (int i = 2; i + 9 < d.Length; i += 2 + (d[i + 2] << 8 | d[i + 3]))
                {
                    if (d[i] != 0xFF)
                        return null;
                    if (d[i + 1] >= 0xC0 && d[i + 1] <= 0xC3)
                        return new Bitmap(d[i + 7] << 8 | d[i + 8], d[i + 5] << 8 | d[i + 6]);
                }
            }
            return null;
        }

        static int BigEndian(System.ReadOnlySpan<byte> d, int at) => d[at] << 24 | d[at + 1] << 16 | d[at + 2] << 8 | d[at + 3];
    }
}
