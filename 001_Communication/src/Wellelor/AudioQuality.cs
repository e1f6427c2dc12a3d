/*
 * Lists the audio quality levels Normal, High and Ultra.
 */
namespace Communication.Wellelor
{
    public enum AudioQuality
    {
        Normal,
        High,
        Ultra
    }
}
