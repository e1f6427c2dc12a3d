/*
 * Gravity with an extra None value; Start, not None, is the default.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum LayoutGravity
    {
        Start,
        Center,
        End,
        None
    }
}
