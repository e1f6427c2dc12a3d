/*
 * Places a channel menu was opened from, in SegmentLogs.
 */
namespace Communication.Segment.SegmentLogs
{
public enum ChannelMenuFrom
{
	Player,
	History,
	ChannelInfo,
	Home,
	Search,
	Category
}
}
