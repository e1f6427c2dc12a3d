/*
 * Style for a day-of-week picker: a font, colors for pressed, selected and unselected text, and a
 * separator color and integer width.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface IDayOfWeekPickerStyle
        : IUIElementStyle
    {
        Font Font { get; set;  }
        Color PressedColor { get; set; }
        Color SelectedTextColor { get; set; }
        Color SeparatorColor { get; set; }
        int SeparatorWidth { get; set; }
        Color UnselectedTextColor { get; set; }
    }
}
