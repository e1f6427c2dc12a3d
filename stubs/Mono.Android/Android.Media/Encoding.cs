// Stand-in for Android.Media.Encoding: the PCM sample encodings.
namespace Android.Media
{
    public enum Encoding
    {
        Default = 1,
        Pcm16bit = 2,
        Pcm8bit = 3,
        PcmFloat = 4,
    }
}
