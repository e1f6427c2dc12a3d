/*
 * Two distribution modes: none, or equal spacing between the items.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum Distribution
    {
        None,
        EqualSpacing
    }
}
