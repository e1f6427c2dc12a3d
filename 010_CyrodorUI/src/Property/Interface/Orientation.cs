/*
 * Horizontal or vertical orientation; Horizontal is the default zero value.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
