namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// The free-tier limit that prompted account creation.
/// </summary>
public enum LimitedFreeFeatureType
{
	SkipLimit,
	Like,
	Favorites,
	Profiles,
	ChannelMix
}
}
