/*
 * Outcome codes with explicit values 0 to 2, so integer casts stay fixed.
 */
namespace Cyrodor.UI.Widget
{
    public enum ResolvedState
    {
        Success = 0,
        NetworkError = 1,
        Cancelled = 2
    }
}
