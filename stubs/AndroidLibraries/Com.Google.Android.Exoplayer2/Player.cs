// Stand-in for ExoPlayer 2.1x Player's constants (discontinuity reasons, repeat modes, timeline
// change reasons).
namespace Com.Google.Android.Exoplayer2
{
    public partial class Player
    {
        public const int DiscontinuityReasonAutoTransition = 0;
        public const int DiscontinuityReasonSeek = 1;
        public const int RepeatModeOff = 0;
        public const int RepeatModeOne = 1;
        public const int RepeatModeAll = 2;
        public const int TimelineChangeReasonPrepared = 0;
    }
}
