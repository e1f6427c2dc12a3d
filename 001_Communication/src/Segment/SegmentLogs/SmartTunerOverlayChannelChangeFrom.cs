namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// How the channel was changed on the smart tuner overlay.
/// </summary>
public enum SmartTunerOverlayChannelChangeFrom
{
	Swipe,
	Tap,
	Button
}
}
