// Stand-in for ExoPlayer 2.1x SinglePeriodTimeline: a timeline of one window of a known duration.
namespace Com.Google.Android.Exoplayer2.Source
{
    public partial class SinglePeriodTimeline : Timeline
    {
        public SinglePeriodTimeline(long durationUs, bool isSeekable, bool isDynamic, bool isLive)
        {
            DurationUs = durationUs;
        }

        public long DurationUs { get; }

        public override int WindowCount => 1;
    }
}
