/*
 * Write-only AttributedText property; callers can set it but cannot read it back.
 */
using Cyrodor.UI.Widget.Style;

namespace Cyrodor.UI.Property.Interface
{
    public interface IAttributedTextProperty
    {
        AttributedText AttributedText { set; }
    }
}
