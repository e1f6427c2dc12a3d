/*
 * Collection layouts: vertical list, horizontal list or grid; vertical is the default.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum CollectionType
    {
        ListVertical,
        ListHorizontal,
        Grid
    }
}
