/*
 * Where an audio ad came from, serialized as lowercase text through EnumMember.
 */
namespace Communication.Segment.SegmentLogs
{
using System.Runtime.Serialization;
public enum AudioAdSource
{
	[EnumMember(Value = "messaging")]
	Messaging,
	[EnumMember(Value = "dfp")]
	Dfp,
	[EnumMember(Value = "fallback")]
	Fallback
}
}
