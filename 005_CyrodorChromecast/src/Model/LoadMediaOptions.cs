/*
 * Load settings that default to starting playback at once from position 0.
 */
namespace Cyrodor.Chromecast.Model
{
    public class LoadMediaOptions
    {
        public bool AutoPlay { get; set; } = true;
        public long PlayPosition {get; set;} = 0;
        
    }
}
