/*
 * Scroll phases: idle, touch-driven scroll, or fling; Idle is the default.
 */
namespace Cyrodor.UI.Property.Interface
{
    public enum ScrollState
    {
        Idle,
        TouchScroll,
        Fling
    }
}
