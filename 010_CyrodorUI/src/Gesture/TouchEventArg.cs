using Cyrodor.UI.Graphic;

namespace Cyrodor.UI.Gesture
{
    /// <summary>
    /// One touch: its kind, where it is (dp, relative to the view) and whether it is inside the view.
    /// </summary>
    public class TouchEventArg
    {
        public TouchEventArg(TouchEventType type, Point point, bool isInside)
        {
            Type = type;
            Point = point;
            IsInside = isInside;
        }

        public TouchEventType Type { get; }

        public Point Point { get; }

        public bool IsInside { get; }
    }
}
