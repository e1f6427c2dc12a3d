namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// The like action a user took; logged upper-cased.
/// </summary>
public enum LikeCommand
{
	Like,
	UnLike,
	Ban,
	UnBan
}
}
