/*
 * A settable Text string plus a read-only integer TextWidth.
 */
using Cyrodor.UI.Widget.Style;

namespace Cyrodor.UI.Property.Interface
{
    public interface ITextProperty
    {
        int TextWidth { get; }
        string Text { get; set; }
    }
}
