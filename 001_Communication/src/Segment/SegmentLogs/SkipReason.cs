namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// Why a song was skipped.
/// </summary>
public enum SkipReason
{
	ButtonSkip,
	Notification,
	Car,
	Headset
}
}
