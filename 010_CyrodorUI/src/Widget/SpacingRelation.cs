/*
 * Two ways to space elements: equal gaps, or filling the remaining space.
 */
namespace Cyrodor.UI.Widget
{
    public enum SpacingRelation
    {
        EqualSpacing,
        FillRemainingSpace,
    }
}
