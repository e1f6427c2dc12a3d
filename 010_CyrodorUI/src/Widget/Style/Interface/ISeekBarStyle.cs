/*
 * Seek bar styling: bar height, scrubber size, and separate colors for the minimum, maximum and
 * buffering parts of the track.
 */
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface ISeekBarStyle : IUIElementStyle
    {
        int BarHeight { get; set; }
        Color BufferingTrackColor { get; set; }
        Color MaximumTrackColor { get; set; }
        Color MinimumTrackColor { get; set; }
        int ScrubberSize { get; set; }
    }
}
