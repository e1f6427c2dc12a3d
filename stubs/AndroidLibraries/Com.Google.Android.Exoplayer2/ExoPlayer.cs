// Stand-in for ExoPlayer 2.1x ExoPlayer's constants (the playback states).
namespace Com.Google.Android.Exoplayer2
{
    public partial class ExoPlayer
    {
        public const int StateIdle = 1;
        public const int StateBuffering = 2;
        public const int StateReady = 3;
        public const int StateEnded = 4;
    }
}
