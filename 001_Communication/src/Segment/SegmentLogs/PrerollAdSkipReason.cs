namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// Why a preroll ad was skipped.
/// </summary>
public enum PrerollAdSkipReason
{
	UserSkipped,
	Timeout,
	Error,
	NoAd
}
}
