/*
 * Defines the Segment events for a QR code scan: started, failed and succeeded. Only the failure
 * carries a property, the QrCodeScanFailedReason name converted by
 * SegmentUtils.ConvertCamelCaseToUpperUnderscore.
 */
namespace Communication.Segment.SegmentLogs
{
    public class LogQrCodeScanStarted : SegmentLog
    {
        private const string EVENT_NAME = "Qr Code Scan Started";

        public LogQrCodeScanStarted()
        {
            Name = EVENT_NAME;
        }
    }

    public class LogQrCodeScanFailed : SegmentLog
    {
        private const string EVENT_NAME = "Qr Code Scan Failed";
        private const string PROPERTY_FAIL_REASON = "fail_reason";

        public LogQrCodeScanFailed(QrCodeScanFailedReason reason)
        {
            Name = EVENT_NAME;

            Properties.Add(
                new SegmentLogStringProperty(PROPERTY_FAIL_REASON, SegmentUtils.ConvertCamelCaseToUpperUnderscore(reason.ToString())));
        }
    }

    public class LogQrCodeScanSucceeded : SegmentLog
    {
        private const string EVENT_NAME = "Qr Code Scan Succeeded";

        public LogQrCodeScanSucceeded()
        {
            Name = EVENT_NAME;
        }
    }
}
