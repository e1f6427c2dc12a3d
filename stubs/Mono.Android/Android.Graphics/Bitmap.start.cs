// Stand-in for Android.Graphics.Bitmap (the media session's part): filling with one colour and copying.
namespace Android.Graphics
{
    public partial class Bitmap
    {
        public int ErasedTo { get; private set; }

        public void EraseColor(int color) => ErasedTo = color;

        public Config GetConfig() => BitmapConfig;

        public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Width, Height) { BitmapConfig = config, ErasedTo = ErasedTo };
    }
}
