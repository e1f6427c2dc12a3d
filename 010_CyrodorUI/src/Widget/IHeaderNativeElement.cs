/*
 * Exposes settable left and right container elements of a header.
 */
namespace Cyrodor.UI.Widget
{
    public interface IHeaderNativeElement
    {
        IUIElement LeftContainer { get; set; }
        IUIElement RightContainer { get; set; }
    }
}
