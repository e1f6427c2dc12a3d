/*
 * Padding is write-only and sits beside four readable sides; SetPadding takes the values in left,
 * top, right, bottom order.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface IPaddingProperty
    {
        int Padding { set; }
        int PaddingBottom { get; set; }
        int PaddingLeft { get; set; }
        int PaddingRight { get; set; }
        int PaddingTop { get; set; }
        void SetPadding(int left, int top, int right, int bottom);
    }
}
