/*
 * List styling: separators with a color and left and right insets, vertical bounce, and hiding
 * scroll bars. Both insets are set together through one method.
 */
using Cyrodor.UI.Graphic;
using Cyrodor.UI.Property.Interface;

namespace Cyrodor.UI.Widget.Style.Interface
{
    public interface IListStyle
        : IUIElementStyle
    {
        bool AddSeparator { get; set; }
        bool BounceVertical { get; set; }
        bool HideScrollBars { get; set; }
        Color SeparatorColor { get; set; }
        void SetSeparatorInset(int leftInset, int rightInset);
    }
}
