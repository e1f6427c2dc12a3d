// Stand-in for ExoPlayer 2.1x C (constants).
namespace Com.Google.Android.Exoplayer2
{
    public partial class C
    {
        public const long TimeUnset = long.MinValue + 1;
    }
}
