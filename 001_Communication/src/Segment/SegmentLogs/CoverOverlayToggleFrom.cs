/*
 * Whether the cover overlay was toggled from the cover or a button.
 */
namespace Communication.Segment.SegmentLogs
{
using System.Runtime.Serialization;
public enum CoverOverlayToggleFrom
{
	[EnumMember(Value = "Cover")]
	Cover,
	[EnumMember(Value = "Button")]
	Button,
}
}
