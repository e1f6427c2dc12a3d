/*
 * Lists the error codes passed to OnError. None means the session ended without error.
 */
namespace Cyrodor.Watermark
{
    public class WatermarkEnum
    {
        public enum WatermarkError
        {
            None,
            Unknown,
            InitializationFailed,
            AudioRecorderFailed,
            DetectionFailed,
            GetPayloadFailed,
            FrameDetectionFailed,
            ResetFailed,
            PermissionDenied
        }
    }
}
