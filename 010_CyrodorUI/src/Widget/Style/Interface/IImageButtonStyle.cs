/*
 * Image button style with a background color for each control state.
 */
namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface IImageButtonStyle : IUIElementStyle
    {
        void SetBackgroundColorForState(Graphic.Color backgroundColor, ControlElementState state);
    }
}
