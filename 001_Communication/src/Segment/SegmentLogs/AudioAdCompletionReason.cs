/*
 * How an audio ad ended, serialized as lowercase text through EnumMember.
 */
namespace Communication.Segment.SegmentLogs
{
using System.Runtime.Serialization;
public enum AudioAdCompletionReason
{
	[EnumMember(Value = "completed")]
	Completed,
	[EnumMember(Value = "interrupted")]
	Interrupted,
	[EnumMember(Value = "failed")]
	Failed
}
}
