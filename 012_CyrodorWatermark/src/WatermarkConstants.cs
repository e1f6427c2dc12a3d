/*
 * Holds the log channel name and the 48000 Hz rate used for recording and detection.
 */
namespace Cyrodor.Watermark;

public class WatermarkConstants
{
    public const string LOGGING_CHANNEL = "cyrodor_watermark_core";
    public const int SAMPLE_RATE = 48000;
}
