/*
 * Four indicator directions; Down comes first, so it is the default value.
 */
namespace Cyrodor.UI.Menu
{
    public enum IndicatorOrientation
    {
        Down,
        Left,
        Right,
        Up
    }
}
