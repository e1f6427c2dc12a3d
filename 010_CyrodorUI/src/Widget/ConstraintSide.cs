/*
 * Edges an element can be constrained to; Start and End are distinct values from Left and Right.
 */
namespace Cyrodor.UI.Widget
{
    public enum ConstraintSide
    {
        Left,
        Right,
        Top,
        Bottom,
        Start,
        End
    }
}
