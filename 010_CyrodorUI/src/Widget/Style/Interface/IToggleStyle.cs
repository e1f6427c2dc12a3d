/*
 * Toggle styling: thumb and track colors, plus separate fill and border colors for the track in
 * its off state.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface IToggleStyle
        : IUIElementStyle
    {
        Color ThumbColor { get; set; }
        Color TrackColor { get; set; }
        Color TrackOffBorderColor { get; set; }
        Color TrackOffColor { get; set; }
    }
}
