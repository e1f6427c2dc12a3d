/*
 * Touch event phases: down, moved, up and cancelled, in that order.
 */
namespace Cyrodor.UI.Gesture
{
    public enum TouchEventType
    {
        TouchDown,
        TouchMoved,
        TouchUp,
        TouchCancelled
    }
}
