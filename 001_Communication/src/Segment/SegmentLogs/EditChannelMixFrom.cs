/*
 * Where a channel-mix edit started: the edit-mix screen or the channel menu.
 */
namespace Communication.Segment.SegmentLogs
{
public enum EditChannelMixFrom
{
	EditMix,
	ChannelMenu
}
}
