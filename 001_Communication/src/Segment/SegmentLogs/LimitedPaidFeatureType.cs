namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// The paid-tier limit that prompted an upgrade.
/// </summary>
public enum LimitedPaidFeatureType
{
	SkipLimit,
	AudioQuality,
	Profiles,
	ChannelMix
}
}
