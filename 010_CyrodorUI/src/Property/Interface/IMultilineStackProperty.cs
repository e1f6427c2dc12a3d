/*
 * Integer settings for a multiline stack: the line count and two spacings.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface IMultilineStackProperty
    {
        int InteritemSpacing { get; set; }
        int Lines { get; set; }
        int LineSpacing { get; set; }

    }
}
