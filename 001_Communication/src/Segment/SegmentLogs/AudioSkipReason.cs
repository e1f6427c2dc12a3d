/*
 * Reasons an audio track was skipped; no EnumMember text is set.
 */
namespace Communication.Segment.SegmentLogs
{
public enum AudioSkipReason
{
	SKIPPED,
	BANNED_ARTIST,
	BANNED_TRACK,
	ERROR
}
}
