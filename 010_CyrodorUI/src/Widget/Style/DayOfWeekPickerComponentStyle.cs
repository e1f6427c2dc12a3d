using Cyrodor.UI.Graphic;
using Cyrodor.UI.Widget.Style.Interface;

namespace Cyrodor.UI.Widget.Style
{
    /// <summary>
    /// Style values for a day-of-week picker, with defaults set inline.
    /// </summary>
    public class DayOfWeekPickerComponentStyle : UIElementStyle, IDayOfWeekPickerStyle
    {
        /// <summary> Gets or sets the font for the control </summary>
        public Font Font { get; set; } = Font.MakeSystemFont(FontType.Regular, 11);

        /// <summary> Gets or sets the highlight color when touching the control </summary>
        public Color PressedColor { get; set; } = Color.WHITE.WithAlpha(0.1f);

        /// <summary> Gets or sets the color for the selected days </summary>
        public Color SelectedTextColor { get; set; } = Color.BLACK;

        /// <summary> Gets or sets the color for the day separator </summary>
        public Color SeparatorColor { get; set; } = Color.BLACK;

        /// <summary> Gets or sets the width for the day separator </summary>
        public int SeparatorWidth { get; set; } = 2;

        /// <summary> Gets or sets the color for the not selected days </summary>
        public Color UnselectedTextColor { get; set; } = Color.LIGHT_GRAY;

        /// <summary>
        /// Empty: disposing this style releases nothing.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
