// Stand-in for Android.Media.ChannelIn: the input channel masks.
namespace Android.Media
{
    public enum ChannelIn
    {
        Default = 1,
        Mono = 16,
        Stereo = 12,
    }
}
