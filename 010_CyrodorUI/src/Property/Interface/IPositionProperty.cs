/*
 * Settable float X and Y coordinates of an element's position.
 */
namespace Cyrodor.UI.Property.Interface
{
    public interface IPositionProperty
    {
        float X { get; set; }
        float Y { get; set; }
    }
}
