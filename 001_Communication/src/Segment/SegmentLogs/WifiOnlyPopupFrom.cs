namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// What opened the Wi-Fi only popup.
/// </summary>
public enum WifiOnlyPopupFrom
{
	Player,
	Settings,
	Download
}
}
