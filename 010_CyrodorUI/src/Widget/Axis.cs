/*
 * XAxis and YAxis alias Horizontal and Vertical, so aliased members compare equal.
 */
namespace Cyrodor.UI.Widget
{
    public enum Axis
    {
        Horizontal,
        Vertical,
        XAxis = Horizontal,
        YAxis = Vertical
    }
}
