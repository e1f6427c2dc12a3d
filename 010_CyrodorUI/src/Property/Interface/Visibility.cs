/*
 * Visible, Invisible or Gone; Visible is the default zero value.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum Visibility
    {
        Visible,
        Invisible,
        Gone
    }
}
