namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// The screen where a like status was changed.
/// </summary>
public enum LikeStatusChangedFrom
{
	Player,
	History,
	ChannelInfo,
	Home,
	Search,
	Car
}
}
