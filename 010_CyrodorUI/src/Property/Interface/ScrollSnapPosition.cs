/*
 * Snap positions for scrolling: None, Top, Middle and Bottom; None is the default.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum ScrollSnapPosition
    {
        None,
        Top,
        Middle,
        Bottom
    }
}
