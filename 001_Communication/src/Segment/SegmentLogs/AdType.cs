/*
 * Ad formats. Each EnumMember value gives the member's serialized text, which is identical to its
 * name.
 */
namespace Communication.Segment.SegmentLogs
{
using System.Runtime.Serialization;
public enum AdType
{
	[EnumMember(Value = "Preroll")]
	Preroll,

	[EnumMember(Value = "Audio")]
	Audio,

	[EnumMember(Value = "Banner")]
	Banner,

	[EnumMember(Value = "Companion")]
	Companion,

	[EnumMember(Value = "Interstitial")]
	Interstitial
}
}
