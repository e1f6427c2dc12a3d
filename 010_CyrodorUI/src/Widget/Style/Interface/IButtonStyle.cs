/*
 * Text style for buttons, with background and text colors set separately for each
 * ControlElementState, normal or pressed.
 */
using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface IButtonStyle : ITextStyle
    {
        void SetBackgroundColorForState(Color backgroundColor, ControlElementState state);
        void SetTextColorForState(Color textColor, ControlElementState state);
    }
}
