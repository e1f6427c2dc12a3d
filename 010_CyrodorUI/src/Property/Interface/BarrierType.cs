/*
 * Six barrier sides: Left, Top, Right and Bottom, then End and Start.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum BarrierType
    {
        Left,
        Top,
        Right,
        Bottom,
        End,
        Start
    }
}
