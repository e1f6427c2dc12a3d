namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// The screen a channel was shared from.
/// </summary>
public enum ShareFrom
{
	Player,
	ChannelInfo,
	Home,
	Search
}
}
