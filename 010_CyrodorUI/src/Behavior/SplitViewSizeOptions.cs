/*
 * Selects whether a split view is sized by a fixed width or by a ratio.
 */
namespace Cyrodor.UI.Behavior
{
    public enum SplitViewSizeOptions
    {
        FixWidth,
        Ratio
    }
}
