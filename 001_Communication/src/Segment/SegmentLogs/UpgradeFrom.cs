namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// Where the upgrade button was pressed.
/// </summary>
public enum UpgradeFrom
{
	Home,
	Player,
	Settings,
	Popup,
	DeepLink
}
}
