/*
 * Extends the animated list selector with arrow width and height, arrow color, and an integer
 * animation duration.
 */
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Widget
{
    public interface IArrowSelector : IAnimatedListSelector
    {
        int AnimationDuration { get; set; }
        int ArrowHeight { get; set; }
        int ArrowWidth { get; set; }

        void SetArrowColor(Color arrowColor);
    }
}
