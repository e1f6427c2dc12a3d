/*
 * Margin is write-only and sits beside four readable sides; SetMargin takes the values in left,
 * top, right, bottom order.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface IMarginProperty
    {
        int Margin { set; }
        int MarginBottom { get; set; }
        int MarginLeft { get; set; }
        int MarginRight { get; set; }
        int MarginTop { get; set; }
        void SetMargin(int left, int top, int right, int bottom);
    }
}
