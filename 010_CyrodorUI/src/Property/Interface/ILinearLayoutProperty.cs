/*
 * Extends the layout property with a settable Orientation for linear layouts.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface ILinearLayoutProperty : ILayoutProperty
    {
        Orientation Orientation { get; set; }
    }
}
