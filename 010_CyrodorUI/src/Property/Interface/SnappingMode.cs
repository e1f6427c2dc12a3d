/*
 * Snapping modes; SnappingDisabled comes first, so it is the default.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum SnappingMode
    {
        SnappingDisabled,
        SnapToPosition,
        SinglePage
    }
}
