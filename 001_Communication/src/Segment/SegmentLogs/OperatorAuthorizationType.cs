namespace Communication.Segment.SegmentLogs
{
/// <summary>
/// How the operator account was authorized.
/// </summary>
public enum OperatorAuthorizationType
{
	Sso,
	PairingCode,
	AutoDetection,
	Watermark,
	QrCode
}
}
