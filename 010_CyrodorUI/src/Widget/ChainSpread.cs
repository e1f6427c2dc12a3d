/*
 * Names five options for distributing elements along a layout chain.
 */
namespace Cyrodor.UI.Widget
{
    public enum ChainSpread
    {
        Spread,
        SpreadInside,
        Packed,
        Fill,
        FillEqually
    }
}
