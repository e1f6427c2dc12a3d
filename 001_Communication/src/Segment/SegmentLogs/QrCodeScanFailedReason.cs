namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// Why a QR code scan failed.
/// </summary>
public enum QrCodeScanFailedReason
{
	InvalidCode,
	Expired,
	CameraUnavailable,
	Unknown
}
}
